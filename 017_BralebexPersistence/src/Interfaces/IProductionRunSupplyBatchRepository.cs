/*
 * Repository contract for ProductionRunSupplyBatch entities, adding nothing to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionRunSupplyBatchRepository : IBaseEntityRepository<ProductionRunSupplyBatch>
{
}
