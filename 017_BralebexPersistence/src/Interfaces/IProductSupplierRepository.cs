/*
 * Repository contract for ProductSupplier entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductSupplierRepository : IBaseEntityRepository<ProductSupplier>
{
}
