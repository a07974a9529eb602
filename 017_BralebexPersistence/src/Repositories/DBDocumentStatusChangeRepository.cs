using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Status changes have no text search fields and are listed in the order they happened.
/// </summary>
public class DBDocumentStatusChangeRepository : DBBaseEntityRepository<DocumentStatusChange>, IDocumentStatusChangeRepository
{
    public DBDocumentStatusChangeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
        DefaultOrder = [new(e => e.ChangedAt)];
    }
}
