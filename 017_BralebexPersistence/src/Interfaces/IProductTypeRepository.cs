/*
 * Repository contract for ProductType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductTypeRepository : IBaseEntityRepository<ProductType>
{
}
