/*
 * Terminal template screen service that adds nothing of its own; all behaviour comes from
 * DBBaseEntityService, given the template screen repository, database context and event store.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
namespace Bralebex.Persistence.Services;

public class DBTerminalTemplateScreenService(AppDbContext dbContext, ITerminalTemplateScreenRepository terminalTemplateScreenRepository, IEntityEventStore entityEventStore) : DBBaseEntityService<TerminalTemplateScreen>(dbContext, terminalTemplateScreenRepository, entityEventStore), ITerminalTemplateScreenService
{
      
}
