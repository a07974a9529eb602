/*
 * Checks one supplier entry of a product. A supplier id is required, and GtinUtil checks the GTIN
 * only when it holds non-blank text. ProductValidator runs this check for each supplier.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Util;

namespace Bralebex.Core.Validators;

public class ProductSupplierValidator
{
    public static ValidationResult Validate(ProductSupplier productSupplier)
    {
        if (productSupplier.SupplierId == null)
        {
            return ValidationResult.Fail("Fornecedor inválido ou vazio");
        }

        if (string.IsNullOrWhiteSpace(productSupplier.GTIN) == false) // GTIN pode ser opcional, só valida se preenchido
        {
            if (GtinUtil.Validate(productSupplier.GTIN) == false)
            {
                // The message includes the rejected GTIN exactly as it was entered.
                return ValidationResult.Fail($"Fornecedor - GTIN inválido: {productSupplier.GTIN}");
            }
        }

        return ValidationResult.Success();
    }
}
