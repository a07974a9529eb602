/*
 * Trade lot data access built on DBBaseEntityService, unfiltered unlike the series service; the
 * repository passed in also stays in a typed field that serves the code lookup.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds the lookup by code to DBBaseEntityService over the trade lot repository.
/// </summary>
public class DBTradeLotService : DBBaseEntityService<TradeLot>, ITradeLotService
{
    private readonly ITradeLotRepository _tradeLotRepository;

    public DBTradeLotService(AppDbContext dbContext, ITradeLotRepository tradeLotRepository, IEntityEventStore entityEventStore)
        : base(dbContext, tradeLotRepository, entityEventStore)
    {
        _tradeLotRepository = tradeLotRepository;
    }

    public async Task<TradeLot?> FindByCodeAsync(string code, string[]? includes = null)
    {
        // Returns null when no trade lot matches; code and includes reach the repository
        // unchanged.
        return await _tradeLotRepository.FindByAsync(x => x.Code, code, includes);
    }
}
