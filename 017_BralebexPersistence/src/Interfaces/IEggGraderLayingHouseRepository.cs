/*
 * EggGraderLayingHouse repository; reads, writes and syncs come from the base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IEggGraderLayingHouseRepository : IBaseEntityRepository<EggGraderLayingHouse>
{
}
