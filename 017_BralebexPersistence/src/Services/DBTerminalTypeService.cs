/*
 * Provides ITerminalTypeService for TerminalType by passing its repository, context and event
 * store to the shared base service, overriding nothing.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

public class DBTerminalTypeService : DBBaseEntityService<TerminalType>, ITerminalTypeService
{
    public DBTerminalTypeService(
        AppDbContext dbContext,
        ITerminalTypeRepository terminalTypeRepository,
        IEntityEventStore entityEventStore) : base(dbContext, terminalTypeRepository, entityEventStore)
    {
    }
}
