/*
 * Serves Customer entities through the shared base repository, searchable by code, VAT number and
 * name and ordered by name by default. ApplyFilters narrows by the active flag and by whether the
 * customer has pending orders, the latter as a correlated subquery on the context's Documents set,
 * so the test runs in the database.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBCustomerRepository : DBBaseEntityRepository<Customer, CustomerFilter>, ICustomerRepository
{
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

    protected override IQueryable<Customer> ApplyFilters(IQueryable<Customer> query, CustomerFilter? filter)
    {
        if (filter == null)
            return query;

        // When IsActive and HasPendingOrders are both set, each adds its own Where, so a customer
        // must pass both.
        if (filter.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        // A pending order is a confirmed customer order (EC) of the customer, the same documents
        // the EC search dialog offers.
        if (filter.HasPendingOrders != null)
            query = query.Where(e => _dbContext.Documents.Any(d =>
                d.CustomerId == e.Id && d.DocumentTypeId == DocumentType.ECId && d.DocumentStatusId == DocumentStatus.ConfirmedId)
                == filter.HasPendingOrders);

        return query;
    }
}
