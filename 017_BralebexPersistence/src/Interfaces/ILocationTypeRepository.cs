/*
 * Repository contract for LocationType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ILocationTypeRepository : IBaseEntityRepository<LocationType>
{
}
