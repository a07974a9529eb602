using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Suppliers are searched across VAT number, name and address parts, and listed by name.
/// </summary>
public class DBSupplierRepository : DBBaseEntityRepository<Supplier, SupplierFilter>, ISupplierRepository
{
    public DBSupplierRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.VatNumber,
            c => c.Name,
            c => c.Address,
            c => c.City,
            c => c.PostalCode
        ];

        DefaultOrder = [new OrderCriterion<Supplier>(s => s.Name, SortDirection.Ascending)];
    }
}
