using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Producer sites are searched and ordered only by code.
/// </summary>
public class DBEggProducerSiteRepository : DBBaseEntityRepository<EggProducerSite, EggProducerSiteFilter>, IEggProducerSiteRepository
{
    public DBEggProducerSiteRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code
        ];

        DefaultOrder = [new OrderCriterion<EggProducerSite>(c => c.Code, SortDirection.Ascending)];
    }

    protected override IQueryable<EggProducerSite> ApplyFilters(IQueryable<EggProducerSite> query, EggProducerSiteFilter? filter)
    {
        if (filter == null)
            return query;

        if (filter.EggProducerTypeCode != null)
            query = query.Where(e => e.EggProducerTypeCode == filter.EggProducerTypeCode);

        if (filter.EggProductionSystemIds != null)
            query = query.Where(e => e.EggProductionSystemId != null && filter.EggProductionSystemIds.Contains(e.EggProductionSystemId.Value));

        if (filter.ExcludedIds != null)
            query = query.Where(e => e.Id == null || !filter.ExcludedIds.Contains(e.Id.Value));

        if (filter.SupplierIdFilter != null)
            query = ApplySupplierIdFilter(query, filter.SupplierIdFilter);

        if (filter.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        return query;
    }

    /// <summary>
    /// A site with a supplier must be among IncludedValues (when given) and not among
    /// ExcludedValues (when given). A site without a supplier is judged by Nulls alone: Ignore
    /// keeps it only while no IncludedValues are given, Include keeps it, Exclude drops it, and
    /// Only keeps such sites and drops every site with a supplier.
    /// </summary>
    private static IQueryable<EggProducerSite> ApplySupplierIdFilter(IQueryable<EggProducerSite> query, SetFilter<Guid> supplierIdFilter)
    {
        if (supplierIdFilter.Nulls == NullMatchMode.Only)
            return query.Where(e => e.SupplierId == null);

        var included = supplierIdFilter.IncludedValues?.ToList();
        var excluded = supplierIdFilter.ExcludedValues?.ToList();

        if (included != null)
            query = supplierIdFilter.Nulls == NullMatchMode.Include
                ? query.Where(e => e.SupplierId == null || included.Contains(e.SupplierId.Value))
                : query.Where(e => e.SupplierId != null && included.Contains(e.SupplierId.Value));

        if (excluded != null)
            query = query.Where(e => e.SupplierId == null || !excluded.Contains(e.SupplierId.Value));

        if (supplierIdFilter.Nulls == NullMatchMode.Exclude)
            query = query.Where(e => e.SupplierId != null);

        return query;
    }
}
