/*
 * Checks one alternative unit of a product. It requires a unit and a conversion factor above zero.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

public class ProductUomValidator
{
    public static ValidationResult Validate(ProductUom productUom)
    {
        if (productUom.UOM == null)
        {
            return ValidationResult.Fail("Unidade Alternativa - Unidade inválida ou vazia");
        }

        // Both zero and negative factors are rejected.
        if (productUom.ToBaseFactor <= 0)
        {
            return ValidationResult.Fail("Unidade Alternativa - Fator inválido ou vazio");
        }

        return ValidationResult.Success();
    }
}
