/*
 * Terminal state service with no members of its own; it hands the terminal state repository,
 * database context and event store to DBBaseEntityService.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
namespace Bralebex.Persistence.Services;

public class DBTerminalStateService(AppDbContext dbContext, ITerminalStateRepository terminalRepository, IEntityEventStore entityEventStore) : DBBaseEntityService<TerminalState>(dbContext, terminalRepository, entityEventStore), ITerminalStateService
{
      
}
