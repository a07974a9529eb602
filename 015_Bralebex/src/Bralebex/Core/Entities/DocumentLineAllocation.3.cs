/*
 * Holds one allocation's quantity and measured mass in kilograms, its unit of measure with a
 * cached name and abbreviation, a main unit with its quantity and conversion ratio, and links to
 * batch, product, packaging, locations, handling units, lots and egg size. Audit and deletion
 * fields come from BaseDbEntity, and [GenerateShape] has PolyType generate its type shape. Each
 * nullable Guid key pairs with a navigation property.
 */
using PolyType;

namespace Bralebex.Core.Entities;

[GenerateShape]
public partial class DocumentLineAllocation : BaseDbEntity
{
    public Guid? ProductionBatchId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public decimal UnitsPerPackage { get; set; } = 1;
    public decimal Quantity { get; set; }
    public decimal MeasuredMassKg { get; set; }

    public Guid? UOMId { get; set; }
    public string? UOMName { get; set; }
    public string? UOMAbbreviation { get; set; }

    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }

    /// <summary>
    /// The unit conversion is an exact ratio of two longs; both default to 1, so an unset
    /// conversion is 1/1, the identity.
    /// </summary>
    public long UOMToMainNumerator { get; set; } = 1;
    public long UOMToMainDenominator { get; set; } = 1;

    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? LotId { get; set; }
    public Guid? OriginHandlingUnitId { get; set; }
    public Guid? DestinationHandlingUnitId { get; set; }
    public Guid? OutputLotId { get; set; }
    public Guid? EggSizeId { get; set; }

    // Navigation properties
    public Product Product { get; set; } = null!;
    /// <summary>
    /// This and the other navigation properties use null! only to silence nullable warnings; each
    /// stays null until it is assigned.
    /// </summary>
    public ProductPackaging ProductPackaging { get; set; } = null!;
    public UOM UOM { get; set; } = null!;
    public UOM MainUOM { get; set; } = null!;
    public Document Document { get; set; } = null!;
    public DocumentLine DocumentLine { get; set; } = null!;
    public DocumentLineAllocation OriginDocumentLineAllocation { get; set; } = null!;
    public ProductionBatch ProductionBatch { get; set; } = null!;
    public Location OriginLocation { get; set; } = null!;
    public Location DestinationLocation { get; set; } = null!;
    public Lot Lot { get; set; } = null!;
    public HandlingUnit OriginHandlingUnit { get; set; } = null!;
    public HandlingUnit DestinationHandlingUnit { get; set; } = null!;
    public Lot OutputLot { get; set; } = null!;
    public EggSize EggSize { get; set; } = null!;
}
