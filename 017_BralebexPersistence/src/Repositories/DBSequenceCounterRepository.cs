using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Sequence counters are searched by scope key.
/// </summary>
public class DBSequenceCounterRepository : DBBaseEntityRepository<SequenceCounter>, ISequenceCounterRepository
{
    public DBSequenceCounterRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.ScopeKey];
    }
}
