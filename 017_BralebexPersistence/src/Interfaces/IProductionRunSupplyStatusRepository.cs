/*
 * Repository contract for ProductionRunSupplyStatus entities, adding nothing to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionRunSupplyStatusRepository : IBaseEntityRepository<ProductionRunSupplyStatus>
{
}
