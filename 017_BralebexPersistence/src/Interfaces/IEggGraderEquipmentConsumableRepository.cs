/*
 * EggGraderEquipmentConsumable rows are served by the unfiltered base contract alone.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IEggGraderEquipmentConsumableRepository : IBaseEntityRepository<EggGraderEquipmentConsumable>
{
}
