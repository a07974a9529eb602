namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The kind of a node in the stock level tree: product, then location, lot and handling unit.
/// </summary>
public enum StockNodeKind
{
    Product,
    Location,
    Lot,
    Hu
}

/// <summary>
/// The deepest level the stock level tree groups by under each product.
/// </summary>
public enum StockGroupingLevel
{
    Location,
    Lot,
    Hu
}
