/*
 * Stock row for one product lot at a location from a supplier, with its producer type, lay date,
 * quantity and unit, all set once at creation.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Client.Wpf.ViewModels
{
    public class ProductionStockMapItem
    {
        public required EggProducerTypeCode EggProducerTypeCode { get; init; }
        public required Location Location { get; init; }
        public required Supplier Supplier { get; init; }
        public required Product Product { get; init; }
        public required Lot Lot { get; init; }
        public required DateTime? LayDate { get; init; }
        public required decimal Quantity { get; init; }
        public required UOM UOM { get; init; }

        /// <summary>
        /// The location name takes precedence over the supplier name, and the value is empty when
        /// both are null.
        /// </summary>
        public string SupplierName => Location?.Name ?? Supplier?.Name ?? string.Empty;
    }
}
