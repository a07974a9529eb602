/*
 * Represents one node of a traceability tree that pairs a document, product, lot, customer or
 * supplier with a quantity, and nests further nodes in Children. Its computed properties turn
 * possibly-null references into empty strings for display. Reference picks a label based on Kind,
 * SignedQuantity applies the movement direction, and the Has flags let a view show only the lot
 * parameters that are set.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Backoffice.UI.ViewModels;
public partial class TraceabilityLot
{
   public required string Name { get; set; }
   public string Kind { get; set; } = "";
   public Document? Document { get; set; }
   public Product? Product { get; set; }
   public DateTime? Date { get; set; }
   public Lot? Lot { get; set; }
   public Customer? Customer { get; set; }
   public Supplier? Supplier { get; set; }
   public Location? OriginLocation { get; set; }
   public Location? DestinationLocation { get; set; }
   public decimal Quantity { get; set; }
   public UOM? UOM { get; set; }
   public StockMovementDirection? MovementDirection { get; set; }

   public string DocumentCode => Document?.Barcode ?? string.Empty;
   public string ProductName => Product?.Name ?? string.Empty;
   public string LotCode => Lot?.Code ?? string.Empty;
   /// <summary>
   /// Origin and destination names come from Supplier and Customer, not from OriginLocation or
   /// DestinationLocation.
   /// </summary>
   public string OriginName => Supplier?.Name ?? string.Empty;
   public string DestinationName => Customer?.Name ?? string.Empty;
   /// <summary>
   /// Kind "Componente" shows the product name and "Lote" shows the lot code. Any other kind shows
   /// the document barcode, falling back to Name when the barcode is blank.
   /// </summary>
   public string Reference => Kind == "Componente" ? ProductName :
                              Kind == "Lote" ? LotCode :
                              string.IsNullOrWhiteSpace(DocumentCode) ? Name : DocumentCode;
   /// <summary>
   /// The stored sign is ignored. Out gives a negative magnitude, so 5 or -5 becomes -5, while In
   /// or null gives a positive one.
   /// </summary>
   public decimal SignedQuantity => MovementDirection == StockMovementDirection.Out
                                    ? -Math.Abs(Quantity)
                                    : Math.Abs(Quantity);

   public bool HasLot => Lot is not null;
   public string SupplierLotCode => Lot?.SupplierLotCode ?? string.Empty;
   public bool HasEggProductionSystem => Lot?.EggProductionSystem is not null;
   public string EggProductionSystemName => Lot?.EggProductionSystem?.Name ?? string.Empty;
   public bool HasEggProducerCode => !string.IsNullOrWhiteSpace(Lot?.EggProducerCode);
   public string EggProducerCode => Lot?.EggProducerCode ?? string.Empty;
   public DateTime? LayDate => Lot?.LayDate;
   public DateTime? ProductionDate => Lot?.ProductionDate;
   public DateTime? BestBeforeDate => Lot?.BestBeforeDate;
   public bool HasLayDate => LayDate is not null;
   public bool HasProductionDate => ProductionDate is not null;
   public bool HasBestBeforeDate => BestBeforeDate is not null;
   /// <summary>
   /// False whenever there is no lot, even though the other flags would already be false then.
   /// </summary>
   public bool HasAnyParameters => HasLot && (HasEggProductionSystem || HasEggProducerCode || HasLayDate || HasProductionDate || HasBestBeforeDate);

   public string FormatedQuantity
   {
      get
      {
         // Zero renders as a blank cell rather than "0".
         if (Quantity == decimal.Zero)
             return string.Empty;

         // This trims trailing zeros and keeps up to six decimals, so 2.500 becomes "2.5".
         string qty = Quantity.ToString("0.######");

         if (Quantity < decimal.Zero)
            qty = $"({qty})";

         if (UOM is not null)
            qty = $"{qty} {UOM.Abbreviation}";

         return qty;
      }
   }

   public List<TraceabilityLot> Children { get; set; } = [];
}
