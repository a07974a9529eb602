using Bralebex.Core.Entities;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// A packaging material needed for a pack spec, with the quantity required and the quantity in
/// stock.
/// </summary>
public class PackagingMaterialStockModel
{
    public Product? Product { get; set; }

    public UOM? UOM { get; set; }

    public decimal RequiredQuantity { get; set; }

    public decimal AvailableQuantity { get; set; }

    /// <summary>
    /// Red when the stock does not cover the requirement, green when it does.
    /// </summary>
    public string Color => AvailableQuantity < RequiredQuantity ? "#E54848" : "#34A853";
}
