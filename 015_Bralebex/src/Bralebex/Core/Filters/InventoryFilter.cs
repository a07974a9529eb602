using System.ComponentModel.DataAnnotations;


namespace Bralebex.Core.Filters
{
    /// <summary>
    /// Represents a filter used to narrow down inventory search results.
    /// All properties are optional — when null or empty, the filter is ignored.
    /// </summary>
    public class InventoryFilter
    {
        /// <summary>
        /// Start of the date range for querying inventory items.
        /// Null value means no minimum date limit.
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// End of the date range for querying inventory items.
        /// Null value means no maximum date limit.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Filter inventory items by their original document identifier.
        /// </summary>
        public Guid? DocumentId { get; set; }

        /// <summary>
        /// Filter inventory items by a list of product identifiers.
        /// Empty or null collection means no filtering by products.
        /// </summary>
        public List<Guid>? ProductIds { get; set; }

        /// <summary>
        /// Filter inventory items by a list of product packaging configuration identifiers.
        /// Empty or null collection means no filtering by product packaging.
        /// </summary>
        public List<Guid>? ProductPackagingIds { get; set; }

        /// <summary>
        /// Filter inventory items by a building identifier.
        /// Null value means no building filter is applied.
        /// </summary>
        public Guid? BuildingId { get; set; }

        /// <summary>
        /// Filter inventory items by a list of specific location identifiers.
        /// Empty or null collection means no filtering by locations.
        /// </summary>
        public List<Guid>? LocationIds { get; set; }

        /// <summary>
        /// Filter inventory items by a list of handling unit identifiers.
        /// Empty or null collection means no filtering by handling units.
        /// </summary>
        public List<Guid>? HandlingUnitIds { get; set; }

        /// <summary>
        /// Filter inventory items by a list of production batch identifiers.
        /// Empty or null collection means no filtering by production batches.
        /// </summary>
        public List<Guid>? ProductionBatchIds { get; set; }

        /// <summary>
        /// Filter inventory items by a lot identifier.
        /// Null value means no lot filter is applied.
        /// </summary>
        public Guid? LotId { get; set; }

        /// <summary>
        /// Filter inventory items by an output lot identifier.
        /// Null value means no output lot filter is applied.
        /// </summary>
        public Guid? OutputLotId { get; set; }

        /// <summary>
        /// Filter inventory items by a lot code search string.
        /// Searches for the specified string within the lot code.
        /// Empty or null string means no filtering by lot code.
        /// </summary>
        public string LotCodeSearch { get; set; } = string.Empty;

        /// <summary>
        /// Filter inventory items by exact lot code match.
        /// </summary>
        public string LotCode { get; set; } = string.Empty;

        /// <summary>
        /// Filter inventory items by egg producer code.
        /// Empty or null string means no filtering by egg producer code.
        /// </summary>
        public string EggProducerCode { get; set; } = string.Empty;

        /// <summary>
        /// Filter inventory items to exclude specific locations.
        /// Empty or null collection means no exclusion by locations.
        /// </summary>
        public List<Guid>? ExcludedLocationIds { get; set; }

        /// <summary>
        /// Filter inventory items to exclude specific inventory item identifiers.
        /// Empty or null collection means no exclusion by inventory item IDs.
        /// </summary>
        public List<Guid>? ExcludedIds { get; set; }

        /// <summary>
        /// Filter inventory items by product type identifiers.
        /// Empty or null collection means no filtering by product type.
        /// </summary>
        public List<Guid>? ProductTypeIds { get; set; }

        /// <summary>
        /// Filter inventory items by minimum laying date.
        /// Null value means no minimum date limit.
        /// </summary>
        public DateTime? MinLayingDate { get; set; }

        /// <summary>
        /// Filter inventory items by egg defect identifiers.
        /// Empty or null collection means no filtering by egg defects.
        /// </summary>
        public List<Guid>? EggDefectIds { get; set; }

        /// <summary>
        /// Filter inventory items that have or don't have defects.
        /// True = only items with defects, False = only items without defects, Null = no filter.
        /// </summary>
        public bool? HasDefect { get; set; }

        /// <summary>
        /// Filter inventory items that have or don't have an operational UOM configured.
        /// True = only items with operational UOM mapping, False = only items without operational UOM, Null = no filter.
        /// </summary>
        public bool? HasOperationalUom { get; set; }

        /// <summary>
        /// Filter inventory items that have or don't have an associated handling unit.
        /// True = only items linked to a handling unit, False = only items without a handling unit, Null = no filter.
        /// </summary>
        public bool? HasHandlingUnit { get; set; }

        /// <summary>
        /// Include inventory items located on virtual locations (IsVirtual = true).
        /// </summary>
        public bool IncludeVirtual { get; set; }

        /// <summary>
        /// Include inventory items located on transit locations.
        /// </summary>
        public bool IncludeTransit { get; set; }
    }
}
