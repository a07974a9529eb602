using Bralebex.Core;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    /// <summary>
    /// Search criteria for products. Every member is nullable and starts as null. The bool members
    /// are tri-state.
    /// </summary>
    public class ProductFilter : BaseEntityFilter
    {
        public List<Guid>? Ids { get; set; }

        public bool? IsActive { get; set; }

        public Guid? CategoryId { get; set; }

        public List<Guid>? EggGradeIds { get; set; }

        /// <summary>
        /// Egg sizes use a CollectionSetFilter&lt;Guid&gt; rather than a plain list like
        /// EggGradeIds. Its matching rules come from that type.
        /// </summary>
        public CollectionSetFilter<Guid>? EggSizeIdsFilter { get; set; }

        public Guid? EggDefectId { get; set; }

        public List<Guid>? EggProductionSystemIds { get; set; }

        public List<Guid>? ProductTypeIds { get; set; }

        /// <summary>
        /// Filter by whether product has operational UOM mapping.
        /// </summary>
        public bool? HasOperationalUOM { get; set; }

        /// <summary>
        /// Filter by whether product has bill of materials.
        /// </summary>
        public bool? HasBOM { get; set; }

        /// <summary>
        /// Filter by whether product has product packaging.
        /// </summary>
        public bool? HasProductPackaging { get; set; }

        /// <summary>
        /// Filter by whether product has GTIN.
        /// </summary>
        public bool? HasGtin { get; set; }

        /// <summary>
        /// Filter by whether product has stock.
        /// </summary>
        public bool? HasStock { get; set; }

        /// <summary>
        /// Filter by whether product can be purchased.
        /// </summary>
        public bool? CanBePurchased { get; set; }

        /// <summary>
        /// Filter by whether product can be sold.
        /// </summary>
        public bool? CanBeSold { get; set; }

        /// <summary>
        /// Filter by whether product has defect.
        /// </summary>
        public bool? HasDefect { get; set; }

        /// <summary>
        /// Filter by whether product has minimum stock.
        /// </summary>
        public bool? HasMinimumStock { get; set; }

        /// <summary>
        /// Exclude specific product IDs.
        /// </summary>
        public List<Guid>? ExcludedIds { get; set; }

        /// <summary>
        /// Filter by BOM-required product type identifiers.
        /// </summary>
        public List<Guid>? BOMRequiredProductTypeIds { get; set; }
    }
}
