using Bralebex.Core.Enums;
using Bralebex.Core.Mappings;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a handling unit in the system.
/// </summary>
[GenerateShape]
public partial class HandlingUnit : BaseDbEntity, IAuditable
{
    /// <summary>
    /// Gets or sets the unique identifier of the handling unit type.
    /// </summary>
    public Guid? HandlingUnitTypeId { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier of the series, with its code copied beside it.
    /// </summary>
    public Guid? SeriesId { get; set; }
    public string SeriesCode { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the code of the location the unit was created at.
    /// </summary>
    public string LocationCode { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the creation date and the counter the unit was numbered with.
    /// </summary>
    public DateTime Date { get; set; }
    public int Counter { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier of the pack spec.
    /// </summary>
    public Guid? PackSpecId { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier of the handling unit.
    /// </summary>
    public string HandlingUnitIdentifier { get; set; } = null!;

    /// <summary>
    /// Gets or sets the handling unit identifier scheme.
    /// </summary>
    public HandlingUnitIdentifierScheme HandlingUnitIdentifierScheme { get; set; }

    /// <summary>
    /// Gets or sets the handling unit type.
    /// </summary>
    public HandlingUnitType HandlingUnitType { get; set; } = null!;

    /// <summary>
    /// Gets or sets the series.
    /// </summary>
    public Series? Series { get; set; }

    /// <summary>
    /// Gets or sets the pack spec.
    /// </summary>
    public PackSpec? PackSpec { get; set; }

    /// <summary>
    /// Gets or sets the list of handling unit produts.
    /// </summary>
    public List<HandlingUnitProduct> HandlingUnitProducts { get; set; } = [];

    /// <summary>
    /// Converts the current instance into its corresponding DAO (Data Access Object) representation.
    /// </summary>
    /// <returns> A <see cref="HandlingUnitDao"/> object representing the current instance.</returns>
    public HandlingUnitDao ToDao()
        => this.ToDaos<HandlingUnit, HandlingUnitDao>();
}

/// <summary>
/// Partial Class Entity Handling Unit
/// </summary>
/// <remarks>
/// This partial class provides additional attributes for mapping to a database using Dapper.
/// The `Table` attribute is used to specify the database table name,
/// while the `Key` attribute with `Type.Non_Clustered` is used to indicate the primary key non cluster.
/// </remarks>
/// <see cref="HandlingUnitDao"/>
[Table(nameof(HandlingUnitDao))]
public class HandlingUnitDao : HandlingUnit
{
    /// <summary>
    /// Gets or sets the unique identifier of the handling unit.
    /// </summary>
    [ExplicitKey]
    public new Guid? Id { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier of the pack spec.
    /// </summary>
    public new Guid? PackSpecId { get; set; }
}
