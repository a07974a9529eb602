/*
 * Validates a whole product by running fixed checks in order and returning the first failure, or
 * success if every check passes. Core fields are checked first, then rules that depend on the
 * product type's code. The alternative units, packagings and suppliers come last, and each is
 * handed to the matching static validator. A null unit, packaging or supplier list is treated as
 * empty.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

public class ProductValidator
{
    private readonly ProductPackagingValidator _productPackagingValidator = new ProductPackagingValidator();
    private readonly ProductSupplierValidator _productSupplierValidator = new ProductSupplierValidator();
    private readonly ProductUomValidator _productUomValidator = new ProductUomValidator();

    public ValidationResult Validate(Product product)
    {
        if (string.IsNullOrWhiteSpace(product.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        if (product.ProductType == null)
        {
            return ValidationResult.Fail("Tipo inválido ou vazio");
        }

        if (product.UOM == null)
        {
            return ValidationResult.Fail("Unidade inválida ou vazia");
        }

        if (product.StockTrackingType == null)
        {
            return ValidationResult.Fail("Controlo de Stock inválido ou vazio");
        }

        // When the product type has a lot type other than "custom", stock must be tracked by lot,
        // so any stock tracking code except "lot" fails. A null lot type or the "custom" code
        // skips this rule.
        if (product.ProductType.LotType != null && product.ProductType.LotType.Code != "custom")
        {
            if (product.StockTrackingType.Code != "lot")
            {
                return ValidationResult.Fail("Controlo de Stock inválido");
            }
        }

        // A default purchase or sales unit is required only when the matching flag is set.
        if (product.CanBePurchased)
        {
            if (product.DefaultPurchaseUOM == null)
            {
                return ValidationResult.Fail("Unidade de Compra predefinida inválida ou vazia");
            }
        }

        if (product.CanBeSold)
        {
            if (product.DefaultSalesUOM == null)
            {
                return ValidationResult.Fail("Unidade de Venda predefinida inválida ou vazia");
            } 
        }

        // Raw eggs also need a grade, a production system and at least one day of validity, so an
        // ExpirationDays of 0 fails.
        if (product.ProductType.Code == "rawegg")
        {
            if (product.EggGrade == null)
            {
                return ValidationResult.Fail("Categoria inválida ou vazia");
            }

            if (product.EggProductionSystem == null)
            {
                return ValidationResult.Fail("Modo de Produção inválido ou vazio");
            }

            if (product.ExpirationDays <= 0)
            {
                return ValidationResult.Fail("Dias de Validade inválido");
            }
        }

        // Falling back to an empty list lets the duplicate check and the loop below run when there
        // are no units.
        var productUoms = product.ProductUoms ?? new List<ProductUom>();

        // Compares distinct unit ids with the entry count, e.g. ids 1,2,1 give 2 against 3 and
        // fail; entries with no id are left to the per-unit checks.
        if (productUoms.Where(x => x.UOMId != null).Select(x => x.UOMId.Value).Distinct().Count() != productUoms.Count(x => x.UOMId != null))
        {
            return ValidationResult.Fail("Unidades de Medida repetidas");
        }

        foreach (var productUom in productUoms)
        {
            var result = ProductUomValidator.Validate(productUom);
            if (result.IsValid == false)
            {
                return result;
            }
        }

        // Packaged eggs need at least one size mapping. Their packagings are then checked against
        // the units taken from productUoms, not against product.UOM.
        if (product.ProductType.Code == "packagedegg")
        {
            if (product.ProductEggSizeMappings == null || product.ProductEggSizeMappings.Count == 0)
            {
                return ValidationResult.Fail("Tem que selecionar pelo menos um tamanho");
            }

            foreach (var pkg in product.ProductPackagings ?? new List<ProductPackaging>())
            {
                var result = ProductPackagingValidator.ValidateBasic(productUoms.Select(x => x.UOM).ToList(), pkg);
                if (result.IsValid == false)
                {
                    return result;
                }
            }
        }

        // Suppliers are checked for every product type, after all the type-specific rules.
        foreach (var productSupplier in product.ProductSuppliers ?? new List<ProductSupplier>())
        {
            var result = ProductSupplierValidator.Validate(productSupplier);
            if (result.IsValid == false)
            {
                return result;
            }
        }

        return ValidationResult.Success();
    }
}
