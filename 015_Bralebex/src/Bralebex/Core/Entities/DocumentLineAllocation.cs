/*
 * Holds one allocation record for a document line: which product, packaging, lot, batch, locations
 * and handling units a quantity is tied to, and in which units it is measured. Each nullable Guid
 * key is matched by a nullable navigation property further down. The class has no logic, so any
 * rules linking its fields are kept elsewhere.
 */
using System;
using Bralebex.Core.Entities;
using PolyType;

namespace Bralebex.Core.Entities;

[TypeShape]
public partial class DocumentLineAllocation : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? DocumentLineId { get; set; }
    /// <summary>
    /// Points to another allocation of this same type, so allocations can chain back to an earlier
    /// one.
    /// </summary>
    public Guid? OriginDocumentLineAllocationId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public decimal Quantity { get; set; }
    public decimal MeasuredMassKg { get; set; }
    public Guid? UOMId { get; set; }
    /// <summary>
    /// The null-forgiving initializer only silences nullable warnings, so these strings stay null
    /// until assigned.
    /// </summary>
    public string UOMName { get; set; } = null!;
    public string UOMAbbreviation { get; set; } = null!;
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    /// <summary>
    /// The unit ratio is kept as two integers; nothing here derives MainUOMQuantity from them.
    /// </summary>
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? LotId { get; set; }
    public Guid? OriginHandlingUnitId { get; set; }
    public Guid? DestinationHandlingUnitId { get; set; }
    public Guid? OutputLotId { get; set; }
    public Guid? EggSizeId { get; set; }
    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public Document? Document { get; set; }
    public DocumentLine? DocumentLine { get; set; }
    public DocumentLineAllocation? OriginDocumentLineAllocation { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public Location? OriginLocation { get; set; }
    public Location? DestinationLocation { get; set; }
    public Lot? Lot { get; set; }
    public HandlingUnit? OriginHandlingUnit { get; set; }
    public HandlingUnit? DestinationHandlingUnit { get; set; }
    public Lot? OutputLot { get; set; }
    public EggSize? EggSize { get; set; }
}
