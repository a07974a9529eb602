using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Util;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks a product packaging before saving; returns the first failure found.
/// </summary>
public class ProductPackagingValidator
{
    /// <summary>
    /// Checks the packaging's own fields and its lines; its unit must be one of the units passed in.
    /// </summary>
    public static ValidationResult ValidateBasic(List<UOM> productUoms, ProductPackaging productPackaging)
    {
        if (string.IsNullOrWhiteSpace(productPackaging.Name))
        {
            return ValidationResult.Fail("Embalagem - Nome inválido ou vazio");
        }

        if (productPackaging.UOM == null)
        {
            return ValidationResult.Fail($"Embalagem {productPackaging.Name} - Unidade inválida ou vazia");
        }

        if (productUoms.Any(x => x?.Id == productPackaging.UOM.Id) == false)
        {
            return ValidationResult.Fail($"Embalagem {productPackaging.Name} - Unidade inválida");
        }

        if (productPackaging.Quantity <= 0)
        {
            return ValidationResult.Fail($"Embalagem {productPackaging.Name} - Quantidade inválida ou vazia");
        }

        // A GTIN is optional and only checked when filled.
        if (string.IsNullOrWhiteSpace(productPackaging.GTIN) == false && GtinUtil.Validate(productPackaging.GTIN) == false)
        {
            return ValidationResult.Fail($"Embalagem {productPackaging.Name} - GTIN inválido: {productPackaging.GTIN}");
        }

        foreach (var line in productPackaging.ProductPackagingLines ?? [])
        {
            if (line.Product == null)
            {
                return ValidationResult.Fail($"Embalagem {productPackaging.Name} - Componente inválido ou vazio");
            }

            if (line.UOM == null)
            {
                return ValidationResult.Fail($"Embalagem {productPackaging.Name} - Unidade do componente {line.Product.Name} inválida ou vazia");
            }

            if (line.Quantity <= 0)
            {
                return ValidationResult.Fail($"Embalagem {productPackaging.Name} - Quantidade do componente {line.Product.Name} inválida ou vazia");
            }
        }

        return ValidationResult.Success();
    }
}
