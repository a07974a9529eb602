using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Terminal states have no text search fields.
/// </summary>
public class DBTerminalStateRepository : DBBaseEntityRepository<TerminalState>, ITerminalStateRepository
{
    public DBTerminalStateRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
