/*
 * Repository contract for ProductionRunProduct entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionRunProductRepository : IBaseEntityRepository<ProductionRunProduct>
{
}
