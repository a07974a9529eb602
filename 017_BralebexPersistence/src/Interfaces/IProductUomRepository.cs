/*
 * Repository contract for ProductUom entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductUomRepository : IBaseEntityRepository<ProductUom>
{
}
