/*
 * Exposes the generic database entity service for EggGraderType through IEggGraderTypeService,
 * adding no members beyond its constructor.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

public class DBEggGraderTypeService : DBBaseEntityService<EggGraderType>, IEggGraderTypeService
{
    /// <summary>
    /// Forwards the context, repository and event store to the base class unchanged, with no checks
    /// or setup of its own.
    /// </summary>
    public DBEggGraderTypeService(
        AppDbContext dbContext,
        IEggGraderTypeRepository eggGraderTypeRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, eggGraderTypeRepository, entityEventStore) { }
}
