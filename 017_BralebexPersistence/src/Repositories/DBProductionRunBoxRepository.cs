using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Boxes are searched by box code or GTIN. Boxes that no grader labelled get their codes here:
/// "M" (manual) or "S" (simulated) followed by a nine-digit number one above the highest so far.
/// </summary>
public class DBProductionRunBoxRepository : DBBaseEntityRepository<ProductionRunBox>, IProductionRunBoxRepository
{
    private const string ManualPrefix = "M";
    private const string SimulatedPrefix = "S";

    public DBProductionRunBoxRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.BoxCode, e => e.Gtin];
    }

    public Task<string> GetNextManualBoxCodeAsync() => GetNextBoxCodeAsync(ManualPrefix);

    public Task<string> GetNextSimulatedBoxCodeAsync() => GetNextBoxCodeAsync(SimulatedPrefix);

    private async Task<string> GetNextBoxCodeAsync(string prefix)
    {
        // Deleted boxes are counted too, so a code is never handed out twice.
        var codes = await _dbSet.IgnoreQueryFilters().AsNoTracking()
            .Where(e => e.BoxCode.StartsWith(prefix))
            .Select(e => e.BoxCode)
            .ToListAsync();

        long last = codes
            .Select(code => long.TryParse(code.AsSpan(prefix.Length), out var number) ? number : 0)
            .DefaultIfEmpty(0)
            .Max();

        return $"{prefix}{last + 1:D9}";
    }
}
