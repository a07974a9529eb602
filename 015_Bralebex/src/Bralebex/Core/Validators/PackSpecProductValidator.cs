/*
 * Checks a pack-spec product against the units allowed for its product and returns the first
 * failure found, or success. The name, pack spec and total-quantity unit must be present, and that
 * unit must also appear in productUoms.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

public class PackSpecProductValidator
{
    public static ValidationResult Validate(List<UOM> productUoms, PackSpecProduct packSpecProduct)
    {
        if (string.IsNullOrWhiteSpace(packSpecProduct.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        if (packSpecProduct.PackSpec == null)
        {
            return ValidationResult.Fail("Especificação inválida ou vazia");
        }

        if (packSpecProduct.TotalQuantityUOM == null)
        {
            return ValidationResult.Fail("Unidade da Quantidade Total inválida ou vazia");
        }

        // Units are matched by Id alone, so an empty productUoms list always fails here. A null
        // productUoms list is not accepted, because Any throws on null.
        if (productUoms.Any(x => x.Id == packSpecProduct.TotalQuantityUOM.Id) == false)
        {
            return ValidationResult.Fail("Unidade da Quantidade Total inválida");
        }

        return ValidationResult.Success();
    }
}
