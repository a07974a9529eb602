/*
 * Serves terminal queries in two ways: a lookup of all terminals by terminal type code with
 * optional related data, and filters by ids, type, series, activity and main production role. Each
 * filter condition is skipped when null and combined with AND when set.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Terminals are searched by code or name and listed by code. The main production terminal is
/// one whose template shows the "production" screen.
/// </summary>
public class DBTerminalRepository : DBBaseEntityRepository<Terminal, TerminalFilter>, ITerminalRepository
{
    private const string ProductionScreenCode = "production";

    public DBTerminalRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Code)];
    }

    /// <summary>
    /// Reads untracked terminals whose type has the given code and drops terminals with no type. It
    /// queries the set directly, so ApplyFilters and DefaultOrder are not used here. The related
    /// data named in includes is loaded afterwards in a separate step, and only when includes is
    /// given.
    /// </summary>
    public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
    {
        var terminals = await _dbSet.AsNoTracking()
            .Where(e => e.TerminalType != null && e.TerminalType.Code == terminalTypeCode)
            .ToListAsync();

        if (includes != null)
        {
            await LoadIncludes(terminals, includes);
        }

        return terminals;
    }

    protected override IQueryable<Terminal> ApplyFilters(IQueryable<Terminal> query, TerminalFilter? filter)
    {
        if (filter == null)
            return query;

        if (filter.Ids != null)
            query = query.Where(e => e.Id != null && filter.Ids.Contains(e.Id.Value));

        if (filter.ExcludedIds != null)
            query = query.Where(e => e.Id == null || !filter.ExcludedIds.Contains(e.Id.Value));

        if (filter.TerminalTypeId != null)
            query = query.Where(e => e.TerminalTypeId == filter.TerminalTypeId);

        if (filter.ExcludedTerminalTypeIds != null)
            query = query.Where(e => e.TerminalTypeId == null || !filter.ExcludedTerminalTypeIds.Contains(e.TerminalTypeId.Value));

        if (filter.SeriesId != null)
            query = query.Where(e => e.SeriesId == filter.SeriesId);

        if (filter.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        // The condition is compared as one boolean, so false matches terminals with no template as
        // well as those whose template has no screen with the production code.
        if (filter.IsMainProductionTerminal != null)
            query = query.Where(e =>
                (e.TerminalTemplate != null &&
                 e.TerminalTemplate.TerminalTemplateScreens!.Any(s => s.TerminalScreen != null && s.TerminalScreen.Code == ProductionScreenCode))
                == filter.IsMainProductionTerminal);

        return query;
    }
}
