/*
 * Holds one stock row for a product, location and unit of measure, with quantity, available
 * amount, optional packaging, lot and handling unit, plus a list of StockLevel children.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using System.Collections.ObjectModel;

namespace Bralebex.Backoffice.UI.Partials;

public class GroupedStockLevel
{
    /// <summary>
    /// Starts empty, so children can be added without a null check.
    /// </summary>
    public ObservableCollection<StockLevel> Children { get; set; } = new ObservableCollection<StockLevel>();
    required public Product Product { get; set; }
    required public Location Location { get; set; }
    required public UOM UOM { get; set; }
    required public decimal Quantity { get; set; }
    required public decimal Available { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Lot? Lot { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
}
