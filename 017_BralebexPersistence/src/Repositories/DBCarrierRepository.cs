/*
 * Serves Carrier entities through the shared base repository, with code, VAT number and name as
 * search fields and name ascending as the default order, narrowed by an optional CarrierFilter.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBCarrierRepository : DBBaseEntityRepository<Carrier, CarrierFilter>, ICarrierRepository
{
    public DBCarrierRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.VatNumber,
            c => c.Name
        ];
        DefaultOrder = [new OrderCriterion<Carrier>(c => c.Name, SortDirection.Ascending)];
    }

    protected override IQueryable<Carrier> ApplyFilters(IQueryable<Carrier> query, CarrierFilter? filter)
    {
        // A null filter leaves the query unchanged.
        if (filter == null)
            return query;

        // A null IsActive returns both active and inactive carriers; otherwise only carriers whose
        // flag matches are kept.
        if (filter.IsActive != null)
        {
            query = query.Where(p => p.IsActive == filter.IsActive);
        }
        return query;
    }
}
