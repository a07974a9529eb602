using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Document statuses are searched by code or description and listed by code.
/// </summary>
public class DBDocumentStatusRepository : DBBaseEntityRepository<DocumentStatus>, IDocumentStatusRepository
{
    public DBDocumentStatusRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Description];
        DefaultOrder = [new(e => e.Code)];
    }
}
