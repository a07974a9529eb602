/*
 * Repository contract for ProductionRunStatus entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionRunStatusRepository : IBaseEntityRepository<ProductionRunStatus>
{
}
