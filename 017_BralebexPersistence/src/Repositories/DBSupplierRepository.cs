/*
 * Serves Supplier entities, searchable by VAT number, name, address, city and postal code and
 * ordered by name by default. ApplyFilters chains optional conditions on the active flag, egg
 * supply, product types, egg producer sites and pending requests; each null option is skipped and
 * the rest combine with AND.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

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

    protected override IQueryable<Supplier> ApplyFilters(IQueryable<Supplier> query, SupplierFilter? filter)
    {
        // A null filter returns the query unchanged.
        if (filter == null)
            return query;

        if (filter.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        // A supplier supplies eggs when raw eggs are among its product types.
        if (filter.SuppliesEggs != null)
            query = query.Where(e => e.SupplierProductTypes!.Any(t => t.ProductTypeId == ProductType.RawEggId) == filter.SuppliesEggs);

        // A supplier matches when any of its product types is in the list; entries with a null
        // ProductTypeId never match.
        if (filter.ProductTypeIds != null)
            query = query.Where(e => e.SupplierProductTypes!.Any(t => t.ProductTypeId != null && filter.ProductTypeIds.Contains(t.ProductTypeId.Value)));

        // True keeps suppliers with at least one egg producer site, false keeps those with none.
        if (filter.HasEggProducerSites != null)
            query = query.Where(e => e.EggProducerSites!.Any() == filter.HasEggProducerSites);

        // A pending request is a confirmed supplier request (RF) of the supplier, the same documents
        // the RM origin search offers.
        if (filter.HasPendingRequests != null)
            query = query.Where(e => _dbContext.Documents.Any(d =>
                d.SupplierId == e.Id && d.DocumentTypeId == DocumentType.RFId && d.DocumentStatusId == DocumentStatus.ConfirmedId)
                == filter.HasPendingRequests);

        return query;
    }
}
