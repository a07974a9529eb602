using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Run lookups per egg grader. Each method returns null when nothing matches and loads includes
/// only on a found result.
/// </summary>
public class DBProductionRunRepository : DBBaseEntityRepository<ProductionRun>, IProductionRunRepository
{
    public DBProductionRunRepository(AppDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Finds a run for a specific day and egg grader.
    /// </summary>
    public async Task<ProductionRun?> FindByDateAndEggGraderIdAsync(DateOnly date, Guid eggGraderId, string[]? includes = null)
    {
        // The day is taken as a half-open range [midnight, next midnight), so runs at any time
        // that day match. For 2024-03-05 that is 2024-03-05 00:00 up to, but not including,
        // 2024-03-06 00:00.
        var startDate = date.ToDateTime(TimeOnly.MinValue);
        var endDateExclusive = date.AddDays(1).ToDateTime(TimeOnly.MinValue);
        // There is no ordering, so if several runs fall on that day, which one comes back is not
        // fixed. Results are untracked, so changes to them are not saved unless attached.
        var result = await _dbSet.AsNoTracking()
            .Where(entity => entity.EggGraderId == eggGraderId)
            .Where(entity => entity.Date >= startDate)
            .Where(entity => entity.Date < endDateExclusive)
            .FirstOrDefaultAsync();

        if (result != null && includes != null)
        {
            await LoadIncludes(result, includes);
        }

        return result;
    }

    /// <summary>
    /// Finds the absolute last recorded run for an egg grader.
    /// </summary>
    public async Task<ProductionRun?> FindLastByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        // Ordering by Date descending makes the first row the most recent run. An equal Date
        // leaves the pick between tied runs open.
        var result = await _dbSet.AsNoTracking()
            .Where(entity => entity.EggGraderId == eggGraderId)
            .OrderByDescending(entity => entity.Date)
            .FirstOrDefaultAsync();

        if (result != null && includes != null)
        {
            await LoadIncludes(result, includes);
        }

        return result;
    }

    /// <summary>
    /// Finds an uncompleted run for an egg grader.
    /// </summary>
    public async Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        // Runs with no status are excluded, and any status code other than "finished" counts as
        // unfinished. Only one such run is returned, even if more exist.
        var result = await _dbSet.AsNoTracking()
            .Where(entity => entity.EggGraderId == eggGraderId)
            .Where(entity => entity.ProductionRunStatus != null && entity.ProductionRunStatus.Code != "finished")
            .FirstOrDefaultAsync();

        // Returning early skips loading includes when nothing was found.
        if (result == null)
        {
            return null;
        }

        if (includes != null)
        {
            await LoadIncludes(result, includes);
        }

        return result;
    }

    /// <summary>
    /// Finds the finished run for a specific date and eggGrader.
    /// </summary>
    public async Task<ProductionRun?> FindFinishedByDateAndEggGraderAsync(DateOnly date, Guid eggGraderId, string[]? includes = null)
    {
        // The same half-open day range is used, but it is matched against StartDateTime rather
        // than Date.
        var startDateTime = date.ToDateTime(TimeOnly.MinValue);
        var endDateTimeExclusive = date.AddDays(1).ToDateTime(TimeOnly.MinValue);
        // SingleOrDefaultAsync throws if the grader has more than one finished run starting that
        // day. The query expects at most one.
        var result = await _dbSet.AsNoTracking()
            .Where(entity =>
                entity.EggGraderId == eggGraderId &&
                entity.ProductionRunStatusId == ProductionRunStatus.FinishedId &&
                entity.StartDateTime >= startDateTime &&
                entity.StartDateTime < endDateTimeExclusive)
            .SingleOrDefaultAsync();
        if (result != null && includes != null)
        {
            await LoadIncludes(result, includes);
        }
        return result;
    }

    /// <summary>
    /// Retrieves all production runs that have not finished yet.
    /// </summary>
    public async Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null)
    {
        // Only status codes listed in ProductionRunStatus.UnfinishedCodes count, and runs with no
        // status are excluded.
        var result = await _dbSet.AsNoTracking()
            .Where(entity => entity.ProductionRunStatus != null && ProductionRunStatus.UnfinishedCodes.Contains(entity.ProductionRunStatus.Code))
            .ToListAsync();
        if (result == null)
        {
            return [];
        }
        if (includes != null)
        {
            await LoadIncludes(result, includes);
        }
        return result;
    }

    /// <summary>
    /// Obtains a list of all the dates from a date range that have a finished run.
    /// </summary>
    /// <param name="startDate">The first date of the range (inclusive).</param>
    /// <param name="endDate">The last date of the range (inclusive).</param>
    /// <returns>A list of the distinct dates with a finished run.</returns>
    public async Task<List<DateOnly>> GetFinishedRunDatesAsync(DateOnly startDate, DateOnly endDate)
    {
        // The inclusive endDate becomes an exclusive bound at the next midnight. For 1 to 3 March,
        // runs starting from 1 March 00:00 up to, but not including, 4 March 00:00 match.
        var startDateTime = startDate.ToDateTime(TimeOnly.MinValue);
        var endDateExclusive = endDate.AddDays(1);
        var endDateTimeExclusive = endDateExclusive.ToDateTime(TimeOnly.MinValue);
        // Each start time is cut to its calendar day in the query, so Distinct collapses several
        // finished runs on one day into one date.
        var result = await _dbSet.AsNoTracking()
            .Where(entity => entity.ProductionRunStatusId != null && entity.ProductionRunStatusId == ProductionRunStatus.FinishedId)
            .Where(entity => entity.StartDateTime >= startDateTime && entity.StartDateTime < endDateTimeExclusive)
            .Select(entity => entity.StartDateTime.Date)
            .Distinct()
            .ToListAsync();
        // Dates are converted after materialization. Their order is whatever the database
        // returned.
        return result.Select(DateOnly.FromDateTime).ToList();
    }
}
