using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Terminal types are searched by code or name and listed by code.
/// </summary>
public class DBTerminalTypeRepository : DBBaseEntityRepository<TerminalType>, ITerminalTypeRepository
{
    public DBTerminalTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Code)];
    }
}
