/*
 * Describes a driver by optional code, name and active flag, optionally tied to an employee and a
 * vehicle by nullable ids with matching navigation objects.
 */
using System;

namespace Bralebex.Core.Entities;

public class Driver : BaseDbEntity
{
    public string? Code { get; set; }
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }

    public Guid? EmployeeId { get; set; }
    public Guid? VehicleId { get; set; }

    #region Navigation Properties
    #nullable disable
#pragma warning disable CS8618

    public Employee? Employee { get; set; }

    public Vehicle? Vehicle { get; set; }

#pragma warning restore CS8618
    #nullable restore
    #endregion
}
