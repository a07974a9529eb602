/*
 * Holds one shipped line as plain data with no behaviour: quantities, packaging, unit of measure,
 * lot and best-before details, and links to the source document line. Each Guid? key has a
 * nullable navigation property of matching name further down, and the line owns a list of
 * allocations.
 */
using System;

namespace Bralebex.Core.Entities
{
    /// <summary>
    /// A line of an offline shipment: the product, the ordered and shipped quantities, and the
    /// document line it fulfils.
    /// </summary>
    public class OfflineShipmentLine : BaseDbEntity
    {
        public Guid? OfflineShipmentId { get; set; }
        public int LineNumber { get; set; }
        public Guid? OriginDocumentId { get; set; }
        public Guid? OriginDocumentLineId { get; set; }
        public Guid? ProductId { get; set; }
        /// <summary>
        /// Strings default to empty rather than null, so readers need no null check unless a caller
        /// assigns null.
        /// </summary>
        public string Description { get; set; } = string.Empty;
        public decimal OrderedQuantity { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public decimal UnitsPerPackage { get; set; }
        public decimal Quantity { get; set; }
        public Guid? UOMId { get; set; }
        public string UOMName { get; set; } = string.Empty;
        public string UOMAbbreviation { get; set; } = string.Empty;
        public Guid? MainUOMId { get; set; }
        public decimal MainUOMQuantity { get; set; }
        /// <summary>
        /// The unit ratio is held as two longs, and nothing here ties it to Quantity or
        /// MainUOMQuantity, so whoever sets one must set the others.
        /// </summary>
        public long UOMToMainNumerator { get; set; }
        public long UOMToMainDenominator { get; set; }
        public DateOnly? BestBeforeDate { get; set; }
        public string LotCode { get; set; } = string.Empty;
        public string HandlingUnitIdentifier { get; set; } = string.Empty;

        public Product? Product { get; set; }
        public ProductPackaging? ProductPackaging { get; set; }
        public UOM? UOM { get; set; }
        public UOM? MainUOM { get; set; }
        public OfflineShipment? OfflineShipment { get; set; }
        public Document? OriginDocument { get; set; }
        public DocumentLine? OriginDocumentLine { get; set; }
        public List<OfflineShipmentLineAllocation>? OfflineShipmentLineAllocations { get; set; }
    }
}
