using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks one allocation of a document line; returns the first failure found.
/// </summary>
public class DocumentLineAllocationValidator
{
    private readonly LotValidator _lotValidator = new LotValidator();

    /// <summary>
    /// An allocation needs a product, a unit and a quantity above zero; a lot it carries must have
    /// its required attributes filled.
    /// </summary>
    public ValidationResult Validate(DocumentLineAllocation documentLineAllocation)
    {
        var product = documentLineAllocation.Product;
        if (product == null)
        {
            return ValidationResult.Fail("Alocação - Produto inválido ou vazio");
        }

        if (documentLineAllocation.UOM == null && documentLineAllocation.UOMId == null)
        {
            return ValidationResult.Fail($"{product.Name} - Unidade inválida ou vazia");
        }

        if (documentLineAllocation.Quantity <= 0)
        {
            return ValidationResult.Fail($"{product.Name} - Quantidade inválida ou vazia");
        }

        if (documentLineAllocation.Lot != null)
        {
            var result = _lotValidator.ValidateAttributes(documentLineAllocation.Lot);
            if (result.IsValid == false)
            {
                return ValidationResult.Fail($"{product.Name} - {result.Reason}");
            }
        }

        return ValidationResult.Success();
    }
}
