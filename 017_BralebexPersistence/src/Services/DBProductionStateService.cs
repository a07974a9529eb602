using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds no behaviour of its own; everything comes from DBBaseEntityService over the ProductionState repository.
/// </summary>
public class DBProductionStateService : DBBaseEntityService<ProductionState>, IProductionStateService
{
    public DBProductionStateService(AppDbContext dbContext, IProductionStateRepository repository, IEntityEventStore entityEventStore)
        : base(dbContext, repository, entityEventStore)
    {
    }
}
