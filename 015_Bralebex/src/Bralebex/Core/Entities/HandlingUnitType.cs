using Bralebex.Core.Mappings;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents an handling unit type in the system.
/// </summary>
/// <remarks>
/// The <see cref="HandlingUnitType"/> class encapsulates the details of an handling unit type, such as its code, name, handling unit quantity, and active status.
/// </remarks>
[GenerateShape]
public partial class HandlingUnitType : BaseDbEntity, IAuditable
{
    /// <summary>
    /// Code of the pallet handling unit type.
    /// </summary>
    public const string PalletCode = "pallet";

    /// <summary>
    /// Gets or sets the handling unit type code.
    /// </summary>
    public string Code { get; set; } = null!;

    /// <summary>
    /// Gets or sets the handling unit type name.
    /// </summary>
    public string Name { get; set; } = null!;

    /// <summary>
    /// Gets or sets the handling unit type quantity.
    /// </summary>
    public double Quantity { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the handling unit type is active.
    /// </summary>
    /// <value><c>true</c> if the handling unit type is active; otherwise, <c>false</c>.</value>
    public bool IsActive { get; set; } = true;

    /// <summary>
    /// Converts the current instance into its corresponding DAO (Data Access Object) representation.
    /// </summary>
    /// <returns>A <see cref="HandlingUnitTypeDao"/> object representing the current instance.</returns>
    public HandlingUnitTypeDao ToDao()
        => this.ToDaos<HandlingUnitType, HandlingUnitTypeDao>();
}

/// <summary>
/// DAO (Data Access Object) class for handling unit type entities.
/// </summary>
/// <remarks>
/// The <see cref="HandlingUnitTypeDao"/> class provides additional attributes for mapping to a database using Dapper.
/// The `Table` attribute is used to specify the database table name, while the `Key` attribute with `Type.Clustered` is used to indicate the primary key.
/// </remarks>
[Table(nameof(HandlingUnitTypeDao)), Key(nameof(Id), Type = KeyType.Clustered)]
public class HandlingUnitTypeDao : HandlingUnitType
{
    /// <summary>
    /// Gets or sets the unique identifier of the handling unit type.
    /// </summary>
    /// <value>A <see cref="Guid"/> representing the unique identifier of the handling unit type.</value>
    [ExplicitKey]
    public new Guid? Id { get; set; }
}
