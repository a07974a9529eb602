/*
 * Declares three calls, each returning the next long value of a lot, SSCC or LPN counter, keyed by
 * its arguments.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ISequenceCounterService
{
    Task<long> AllocateNextLotNumberAsync(DateTime productionDate);

    Task<long> AllocateNextSsccNumberAsync(string gs1CompanyPrefix, int extensionDigit);

    Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date);
}
