/*
 * Repository contract for ProductionRunSupply entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionRunSupplyRepository : IBaseEntityRepository<ProductionRunSupply>
{
}
