/*
 * EggGraderProductionSystemMapping repository; it declares nothing beyond the base contract.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IEggGraderProductionSystemMappingRepository : IBaseEntityRepository<EggGraderProductionSystemMapping>
{
}
