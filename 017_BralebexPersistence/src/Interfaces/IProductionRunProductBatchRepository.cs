/*
 * Repository contract for ProductionRunProductBatch entities, adding nothing to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionRunProductBatchRepository : IBaseEntityRepository<ProductionRunProductBatch>
{
}
