/*
 * Producer site service made of the filtered generic base plus a lookup by Code, which the
 * producer site repository answers through FindByAsync.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds the lookup by code to the filtered DBBaseEntityService over the producer site repository.
/// </summary>
public class DBEggProducerSiteService : DBBaseEntityService<EggProducerSite, EggProducerSiteFilter>, IEggProducerSiteService
{
    /// <summary>
    /// This is the same object given to the base class, kept under its specific type for the code
    /// lookup.
    /// </summary>
    private readonly IEggProducerSiteRepository _eggProducerSiteRepository;

    public DBEggProducerSiteService(AppDbContext dbContext, IEggProducerSiteRepository eggProducerSiteRepository, IEntityEventStore entityEventStore)
        : base(dbContext, eggProducerSiteRepository, entityEventStore)
    {
        _eggProducerSiteRepository = eggProducerSiteRepository;
    }

    public async Task<EggProducerSite?> FindByCodeAsync(string code, string[]? includes = null)
    {
        // Null when no site has the code; the includes array names the related data to load and is
        // passed on as given.
        return await _eggProducerSiteRepository.FindByAsync(x => x.Code, code, includes);
    }
}
