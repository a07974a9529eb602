/*
 * Repository contract for SupplierProductType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ISupplierProductTypeRepository : IBaseEntityRepository<SupplierProductType>
{
}
