/*
 * Repository contract for Vehicle entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IVehicleRepository : IBaseEntityRepository<Vehicle>
{
}
