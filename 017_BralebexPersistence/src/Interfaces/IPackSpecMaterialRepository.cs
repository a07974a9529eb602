/*
 * Repository contract for PackSpecMaterial entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IPackSpecMaterialRepository : IBaseEntityRepository<PackSpecMaterial>
{
}
