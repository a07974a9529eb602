/*
 * Repository contract for Supplier entities whose reads also accept a SupplierFilter.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Persistence.Interfaces;

public interface ISupplierRepository : IBaseEntityRepository<Supplier, SupplierFilter>
{
}
