/*
 * Narrows document type queries by two optional flags. A flag left null adds no condition. Each
 * flag that is set adds its own Where, so the conditions combine with AND.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Document types are searched by code or description and listed by code.
/// </summary>
public class DBDocumentTypeRepository : DBBaseEntityRepository<DocumentType, DocumentTypeFilter>, IDocumentTypeRepository
{
    public DBDocumentTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Description];
        DefaultOrder = [new(e => e.Code)];
    }

    /// <summary>
    /// With IsActive true and CanBeCreatedInBackoffice false, only active types that cannot be
    /// created in the backoffice remain.
    /// </summary>
    protected override IQueryable<DocumentType> ApplyFilters(IQueryable<DocumentType> query, DocumentTypeFilter? filter)
    {
        if (filter == null)
            return query;

        if (filter.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        if (filter.CanBeCreatedInBackoffice != null)
            query = query.Where(e => e.CanBeCreatedInBackoffice == filter.CanBeCreatedInBackoffice);

        return query;
    }
}
