using System.Security.Cryptography;
using System.Text;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Hands out numbers from the stored counters, one counter per scope (lot: production date; SSCC:
/// company prefix and extension digit; LPN: series, destination location and date). A scope's
/// first number is 1.
/// </summary>
public class DBSequenceCounterService : ISequenceCounterService
{
    private readonly AppDbContext _dbContext;
    private readonly ISequenceCounterRepository _sequenceCounterRepository;

    public DBSequenceCounterService(AppDbContext dbContext, ISequenceCounterRepository sequenceCounterRepository)
    {
        _dbContext = dbContext;
        _sequenceCounterRepository = sequenceCounterRepository;
    }

    public async Task<long> AllocateNextLotNumberAsync(DateTime productionDate)
    {
        DateTime date = productionDate.Date;

        return await AllocateAsync(SequenceScopeTypeCode.Lot, $"Lot|{date:yyyy-MM-dd}",
            counter => counter.ProductionDate = date);
    }

    public async Task<long> AllocateNextSsccNumberAsync(string gs1CompanyPrefix, int extensionDigit)
    {
        return await AllocateAsync(SequenceScopeTypeCode.Sscc, $"Sscc|{gs1CompanyPrefix}|{extensionDigit}",
            counter =>
            {
                counter.Gs1CompanyPrefix = gs1CompanyPrefix;
                counter.ExtensionDigit = extensionDigit;
            });
    }

    public async Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
    {
        DateTime day = date.Date;

        return await AllocateAsync(SequenceScopeTypeCode.Lpn, $"Lpn|{series.Id}|{destinationLocation.Id}|{day:yyyy-MM-dd}",
            counter =>
            {
                counter.SeriesId = series.Id;
                counter.DestinationLocationId = destinationLocation.Id;
                counter.Date = day;
            });
    }

    /// <summary>
    /// The counter row is found by its scope key hash. The number is taken with a conditional
    /// update on the value read, so two allocations never get the same number: when another one
    /// moved the counter first, the row is read again.
    /// </summary>
    private async Task<long> AllocateAsync(SequenceScopeTypeCode scopeTypeCode, string scopeKey, Action<SequenceCounter> fillScope)
    {
        byte[] scopeKeyHash = SHA256.HashData(Encoding.UTF8.GetBytes(scopeKey));

        while (true)
        {
            SequenceCounter? counter = await _dbContext.SequenceCounters
                .AsNoTracking()
                .FirstOrDefaultAsync(x => x.SequenceScopeTypeCode == scopeTypeCode && x.ScopeKeyHash == scopeKeyHash);

            if (counter == null)
            {
                counter = new SequenceCounter
                {
                    SequenceScopeTypeCode = scopeTypeCode,
                    ScopeKey = scopeKey,
                    ScopeKeyHash = scopeKeyHash,
                    Gs1CompanyPrefix = string.Empty,
                    NextNumber = 2
                };
                fillScope(counter);

                await _sequenceCounterRepository.AddAsync(counter);

                return 1;
            }

            long number = counter.NextNumber;
            DateTime now = DateTime.Now;

            int updated = await _dbContext.SequenceCounters
                .Where(x => x.Id == counter.Id && x.NextNumber == number)
                .ExecuteUpdateAsync(setters => setters
                    .SetProperty(x => x.NextNumber, number + 1)
                    .SetProperty(x => x.ConcurrencyVersion, x => x.ConcurrencyVersion + 1)
                    .SetProperty(x => x.UpdatedAt, now));

            if (updated == 1)
            {
                return number;
            }
        }
    }
}
