using System;

namespace Bralebex.Core.Entities
{
    /// <summary>
    /// A shipment line prepared offline; it holds local ids only, so rows referencing it must use
    /// Id rather than any database key.
    /// </summary>
    public class OfflineShipmentLine
    {
        /// <summary>
        /// Id of the Shipment Line in the Local state, not to be confused with the DB Id
        /// </summary>
        public Guid? Id { get; set; }
        public Guid? ProductId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public decimal UnitsPerPackage { get; set; }
        public decimal Quantity { get; set; }
        public Guid? UOMId { get; set; }
        public string UOMName { get; set; } = string.Empty;
        public string UOMAbbreviation { get; set; } = string.Empty;
        /// <summary>
        /// Quantity is in UOMId's unit; MainUOMQuantity restates it in MainUOMId's unit using the
        /// ratio below.
        /// </summary>
        public Guid? MainUOMId { get; set; }
        public decimal MainUOMQuantity { get; set; }
        /// <summary>
        /// Numerator over denominator converts one UOM into the main unit; a zero denominator
        /// leaves the ratio undefined.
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
    }
}
