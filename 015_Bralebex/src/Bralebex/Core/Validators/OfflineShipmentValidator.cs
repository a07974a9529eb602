using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks an offline shipment before saving, the header apart from the lines; each returns the
/// first failure found.
/// </summary>
public class OfflineShipmentValidator
{
    private readonly OfflineShipmentLineAllocationValidator _offlineShipmentLineAllocationValidator = new OfflineShipmentLineAllocationValidator();

    /// <summary>
    /// Header and lines together, as the server checks before saving.
    /// </summary>
    public ValidationResult Validate(OfflineShipment offlineShipment)
    {
        var header = ValidateHeader(offlineShipment);
        return header.IsValid ? ValidateLines(offlineShipment) : header;
    }

    /// <summary>
    /// A shipment leaves an origin location for a customer.
    /// </summary>
    public ValidationResult ValidateHeader(OfflineShipment offlineShipment)
    {
        if (offlineShipment.OriginLocation == null && offlineShipment.OriginLocationId == null)
        {
            return ValidationResult.Fail("Armazém Origem inválido ou vazio");
        }

        if (offlineShipment.Customer == null && offlineShipment.CustomerId == null)
        {
            return ValidationResult.Fail("Cliente inválido ou vazio");
        }

        return ValidationResult.Success();
    }

    /// <summary>
    /// Every line needs a product and unit, and every allocation must pass
    /// <see cref="OfflineShipmentLineAllocationValidator"/>.
    /// </summary>
    public ValidationResult ValidateLines(OfflineShipment offlineShipment)
    {
        foreach (var line in offlineShipment.OfflineShipmentLines ?? [])
        {
            if (line.Product == null && line.ProductId == null)
            {
                return ValidationResult.Fail($"Linha {line.LineNumber} - Produto inválido ou vazio");
            }

            if (line.UOM == null && line.UOMId == null)
            {
                return ValidationResult.Fail($"{line.Product?.Name} - Unidade inválida ou vazia");
            }

            foreach (var allocation in line.OfflineShipmentLineAllocations ?? [])
            {
                var result = _offlineShipmentLineAllocationValidator.Validate(allocation);
                if (result.IsValid == false)
                {
                    return result;
                }
            }
        }

        return ValidationResult.Success();
    }
}
