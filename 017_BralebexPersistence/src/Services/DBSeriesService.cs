/*
 * Series data access built on DBBaseEntityService: the one repository instance goes both to the
 * base constructor and into a typed field, and that typed field serves the lookup by code.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds the lookup by code to the filtered DBBaseEntityService over the series repository.
/// </summary>
public class DBSeriesService : DBBaseEntityService<Series, SeriesFilter>, ISeriesService
{
    private readonly ISeriesRepository _seriesRepository;

    public DBSeriesService(AppDbContext dbContext, ISeriesRepository seriesRepository, IEntityEventStore entityEventStore)
        : base(dbContext, seriesRepository, entityEventStore)
    {
        _seriesRepository = seriesRepository;
    }

    public async Task<Series?> FindByCodeAsync(string code, string[]? includes = null)
    {
        // The value is compared against Code as given, and includes go through to the repository
        // unchanged; null comes back when nothing matches.
        return await _seriesRepository.FindByAsync(x => x.Code, code, includes);
    }
}
