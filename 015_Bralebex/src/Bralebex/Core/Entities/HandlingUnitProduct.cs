using Bralebex.Core.Mappings;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a product held in a handling unit.
/// </summary>
[GenerateShape]
public partial class HandlingUnitProduct : BaseDbEntity, IAuditable
{
    /// <summary>
    /// Gets or sets the unique identifier of the handling unit.
    /// </summary>
    public Guid? HandlingUnitId { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier of the product.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the product quantity.
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier of the unit of measure.
    /// </summary>
    public Guid? UOMId { get; set; }

    /// <summary>
    /// Gets or sets the unit of measure conversion factor.
    /// </summary>
    public decimal UOMFactor { get; set; }

    /// <summary>
    /// Gets or sets the product base quantity.
    /// </summary>
    public decimal BaseQuantity { get; set; }

    /// <summary>
    /// Gets or sets the handling unit.
    /// </summary>
    public HandlingUnit? HandlingUnit { get; set; }

    /// <summary>
    /// Gets or sets the product.
    /// </summary>
    public Product? Product { get; set; }

    /// <summary>
    /// Gets or sets the unit of measure.
    /// </summary>
    public UOM? UOM { get; set; }

    /// <summary>
    /// Converts the current instance into its corresponding DAO (Data Access Object) representation.
    /// </summary>
    /// <returns> A <see cref="HandlingUnitProductDao"/> object representing the current instance.</returns>
    public HandlingUnitProductDao ToDao()
        => this.ToDaos<HandlingUnitProduct, HandlingUnitProductDao>();
}

/// <summary>
/// Partial Class Entity Handling Unit Product
/// </summary>
/// <remarks>
/// This partial class provides additional attributes for mapping to a database using Dapper.
/// The `Table` attribute is used to specify the database table name,
/// while the `Key` attribute with `Type.Non_Clustered` is used to indicate the primary key non cluster.
/// </remarks>
/// <see cref="HandlingUnitProductDao"/>
[Table(nameof(HandlingUnitProductDao))]
public class HandlingUnitProductDao : HandlingUnitProduct
{
    /// <summary>
    /// Gets or sets the unique identifier of the handling unit product.
    /// </summary>
    [ExplicitKey]
    public new Guid? Id { get; set; }
}
