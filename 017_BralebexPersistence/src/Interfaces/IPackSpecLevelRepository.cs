/*
 * Repository contract for PackSpecLevel entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IPackSpecLevelRepository : IBaseEntityRepository<PackSpecLevel>
{
}
