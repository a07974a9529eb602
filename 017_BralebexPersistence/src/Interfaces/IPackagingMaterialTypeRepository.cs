/*
 * Repository contract for PackagingMaterialType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IPackagingMaterialTypeRepository : IBaseEntityRepository<PackagingMaterialType>
{
}
