/*
 * Groups a packing specification's parts under one code and name. These are an optional handling
 * unit type, the operation types it applies to, its products, its numbered levels, and the
 * warehouses it is linked to.
 */
using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

public class PackSpec : BaseDbEntity
{
    public Guid? HandlingUnitTypeId { get; set; }

    public string Code { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public bool IsActive { get; set; }

    public HandlingUnitType? HandlingUnitType { get; set; }

    public List<PackSpecOperationType>? PackSpecOperationTypes { get; set; }
    public List<PackSpecProduct>? PackSpecProducts { get; set; }
    public List<PackSpecLevel>? PackSpecLevels { get; set; }
    public List<PackSpecWarehouse>? PackSpecWarehouses { get; set; }
}
