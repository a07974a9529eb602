using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks one allocation of an offline shipment line; returns the first failure found.
/// </summary>
public class OfflineShipmentLineAllocationValidator
{
    /// <summary>
    /// An allocation needs a product, a unit and a quantity above zero.
    /// </summary>
    public ValidationResult Validate(OfflineShipmentLineAllocation offlineShipmentLineAllocation)
    {
        var product = offlineShipmentLineAllocation.Product;
        if (product == null)
        {
            return ValidationResult.Fail("Alocação - Produto inválido ou vazio");
        }

        if (offlineShipmentLineAllocation.UOM == null && offlineShipmentLineAllocation.UOMId == null)
        {
            return ValidationResult.Fail($"{product.Name} - Unidade inválida ou vazia");
        }

        if (offlineShipmentLineAllocation.Quantity <= 0)
        {
            return ValidationResult.Fail($"{product.Name} - Quantidade inválida ou vazia");
        }

        return ValidationResult.Success();
    }
}
