/*
 * Repository contract for HandlingUnitType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IHandlingUnitTypeRepository : IBaseEntityRepository<HandlingUnitType>
{
}
