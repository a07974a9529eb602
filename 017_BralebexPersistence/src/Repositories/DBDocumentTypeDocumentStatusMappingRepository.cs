using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Status mappings have no text search fields and are listed by their sort order.
/// </summary>
public class DBDocumentTypeDocumentStatusMappingRepository : DBBaseEntityRepository<DocumentTypeDocumentStatusMapping>, IDocumentTypeDocumentStatusMappingRepository
{
    public DBDocumentTypeDocumentStatusMappingRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
        DefaultOrder = [new(e => e.SortOrder)];
    }
}
