/*
 * Repository contract for ProductionState entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionStateRepository : IBaseEntityRepository<ProductionState>
{
}
