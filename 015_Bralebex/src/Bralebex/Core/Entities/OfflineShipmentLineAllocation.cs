/*
 * Holds one allocation of a shipment line, repeating the line's product, packaging, unit, quantity
 * and lot fields, and links back to its parent through OfflineShipmentLineId and the
 * OfflineShipmentLine navigation.
 */
using System;

namespace Bralebex.Core.Entities;
public class OfflineShipmentLineAllocation : BaseDbEntity
{
    public Guid? OfflineShipmentLineId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public string UOMName { get; set; } = string.Empty;
    public string UOMAbbreviation { get; set; } = string.Empty;
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    /// <summary>
    /// Typed DateTime? here but DateOnly? on OfflineShipmentLine, so moving a date between the two
    /// needs a conversion.
    /// </summary>
    public DateTime? BestBeforeDate { get; set; }
    public string LotCode { get; set; } = string.Empty;
    public string HandlingUnitIdentifier { get; set; } = string.Empty;

    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }

    public OfflineShipmentLine? OfflineShipmentLine { get; set; }
}
