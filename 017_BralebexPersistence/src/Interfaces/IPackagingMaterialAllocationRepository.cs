/*
 * Repository contract for PackagingMaterialAllocation entities, adding nothing to the generic
 * base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IPackagingMaterialAllocationRepository : IBaseEntityRepository<PackagingMaterialAllocation>
{
}
