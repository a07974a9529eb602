/*
 * Country service that adds a lookup by the Iso2 column to the base entity service. The country
 * repository is passed to the base and is also kept here for that lookup.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Countries, listed or looked up by their two-letter ISO code.
/// </summary>
public class DBCountryService : DBBaseEntityService<Country>, ICountryService
{
    /// <summary>
    /// Typed so FindByAsync with the Iso2 selector can be called.
    /// </summary>
    private readonly ICountryRepository _countryRepository;

    public DBCountryService(AppDbContext dbContext, ICountryRepository countryRepository, IEntityEventStore entityEventStore)
        : base(dbContext, countryRepository, entityEventStore)
    {
        _countryRepository = countryRepository;
    }

    public async Task<Country?> FindByIso2Async(string iso2, string[]? includes = null)
    {
        return await _countryRepository.FindByAsync(x => x.Iso2, iso2, includes);
    }
}
