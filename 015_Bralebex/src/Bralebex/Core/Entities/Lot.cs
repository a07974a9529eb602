/*
 * Holds a lot of a product with links to its lot type, batch, supplier, trade lot and packing
 * centre. The lot stores five requirement fields, one for each traceability field. The unmapped
 * Has and Is properties read only these stored values, so callers test booleans instead of
 * comparing enum values. The traceability data fields (producer code, production system, dates)
 * are nullable, and nothing in this class ties their contents to the requirements.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

/// <summary>
/// A lot of a product, with its traceability data (producer code, production system and dates).
/// Each requirement says whether its field is used (anything but Disabled) and whether it must be
/// filled (Required).
/// </summary>
public class Lot : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public Guid? LotTypeId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? ParentId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? TradeLotId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public string? EggProducerCode { get; set; }
    public DateTime? LayDate { get; set; }
    public DateTime? ProductionDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public string? SupplierLotCode { get; set; }
    public long? SequenceNumber { get; set; }

    /// <summary>
    /// The Has and Is properties below read these stored values and never the LotType navigation,
    /// so changing a lot type later does not change lots already holding their own copies.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    public EggProductionSystem? EggProductionSystem { get; set; }
    public LotType? LotType { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public Product? Product { get; set; }
    public Supplier? Supplier { get; set; }
    public Series? Series { get; set; }
    public TradeLot? TradeLot { get; set; }
    public Location? PackingCenterLocation { get; set; }

    /// <summary>
    /// A Has property is true for every requirement except Disabled; for example a lay date marked
    /// Required gives HasLayDate true, and Disabled gives false.
    /// </summary>
    [NotMapped]
    public bool HasEggProductionSystem => EggProductionSystemRequirement != PropertyRequirement.Disabled;

    [NotMapped]
    public bool HasEggProducerCode => EggProducerCodeRequirement != PropertyRequirement.Disabled;

    [NotMapped]
    public bool HasLayDate => LayDateRequirement != PropertyRequirement.Disabled;

    [NotMapped]
    public bool HasProductionDate => ProductionDateRequirement != PropertyRequirement.Disabled;

    [NotMapped]
    public bool HasBestBeforeDate => BestBeforeDateRequirement != PropertyRequirement.Disabled;

    /// <summary>
    /// An Is…Required property is true only for Required, so a field whose requirement is neither
    /// Disabled nor Required reports Has true and Is…Required false: used but optional.
    /// </summary>
    [NotMapped]
    public bool IsEggProductionSystemRequired => EggProductionSystemRequirement == PropertyRequirement.Required;

    [NotMapped]
    public bool IsEggProducerCodeRequired => EggProducerCodeRequirement == PropertyRequirement.Required;

    [NotMapped]
    public bool IsLayDateRequired => LayDateRequirement == PropertyRequirement.Required;

    [NotMapped]
    public bool IsProductionDateRequired => ProductionDateRequirement == PropertyRequirement.Required;

    [NotMapped]
    public bool IsBestBeforeDateRequired => BestBeforeDateRequirement == PropertyRequirement.Required;
}
