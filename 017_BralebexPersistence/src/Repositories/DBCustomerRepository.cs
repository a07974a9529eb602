using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Customers are searched by code, VAT number or name and listed by name.
/// </summary>
public class DBCustomerRepository : DBBaseEntityRepository<Customer, CustomerFilter>, ICustomerRepository
{
    /// <summary>
    /// Redeclared sealed so subclasses cannot replace the search field set chosen here.
    /// </summary>
    protected sealed override Expression<Func<Customer, object>>[] SearchFields { get; init; }

    public DBCustomerRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.VatNumber,
            c => c.Name
        ];

        DefaultOrder = [new OrderCriterion<Customer>(c => c.Name, SortDirection.Ascending)];
    }
}
