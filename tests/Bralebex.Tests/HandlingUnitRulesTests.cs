/*
 * Unit tests of the handling unit identifier rules in HandlingUnitUtil and OfflineShipmentUtil,
 * run against two in-memory fakes. One fake counter service returns a fixed number for every
 * allocation and records the SSCC request; one fake handling unit service keeps the unit it was
 * asked to save. The tests check the SSCC layout and check digit for extension digits 0 and 9 and
 * the LPN layout. They also check that a missing company prefix fails before any counter number is
 * taken.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;

namespace Bralebex.Tests;

public class HandlingUnitRulesTests
{
    // 7-digit company prefix, so the serial takes 17 - 1 - 7 = 9 digits.
    private static readonly Company Company = new() { GS1Prefix = "5601234" };

    [Fact]
    public async Task CreateSscc_SavesExtensionZeroPrefixSerialAndCheckDigit()
    {
        var counters = new FakeSequenceCounterService(42);
        var handlingUnits = new FakeHandlingUnitService();

        // The fake hands out 42, which the assertion below expects as the nine-digit serial
        // 000000042.
        await HandlingUnitUtil.CreateSsccAsync(Company, Guid.NewGuid(), counters, handlingUnits);

        // 0 5601234 000000042, check digit 9 (weights 3,1,3... from the right give 51).
        Assert.Equal("056012340000000429", handlingUnits.Saved!.HandlingUnitIdentifier);
        Assert.Equal(HandlingUnitIdentifierScheme.Sscc, handlingUnits.Saved.HandlingUnitIdentifierScheme);
        // Confirms that the counter is asked for a number per company prefix with extension 0, the
        // same prefix that appears in the code.
        Assert.Equal(("5601234", 0), counters.SsccRequest);
    }

    [Fact]
    public async Task CreateLpn_SavesSeriesLocationDateAndPaddedCounter()
    {
        var counters = new FakeSequenceCounterService(7);
        var handlingUnits = new FakeHandlingUnitService();
        var series = new Series { Code = "LP" };
        var location = new Location { Code = "A01" };

        await HandlingUnitUtil.CreateLpnAsync(series, new DateTime(2025, 3, 7), location, Guid.NewGuid(), counters, handlingUnits);

        // The expected code is series code LP, then location code A01, then the date as yyMMdd
        // 250307, then counter 7 padded to four digits as 0007.
        Assert.Equal("LPA012503070007", handlingUnits.Saved!.HandlingUnitIdentifier);
        // The raw counter is stored on the unit as well as inside the identifier.
        Assert.Equal(7, handlingUnits.Saved.Counter);
    }

    [Fact]
    public async Task OfflineShipmentSscc_UsesExtensionNine()
    {
        var counters = new FakeSequenceCounterService(42);

        var result = await OfflineShipmentUtil.TryCreateSsccCodeAsync(Company, counters);

        // 9 5601234 000000042: the extension digit adds 9 * 3 to the sum 51, 78 -> check digit 2.
        Assert.True(result.Ok);
        Assert.Equal("956012340000000422", result.Value);
        Assert.Equal(("5601234", 9), counters.SsccRequest);
    }

    [Fact]
    public async Task OfflineShipmentSscc_WithoutCompanyPrefix_FailsWithoutAllocating()
    {
        var counters = new FakeSequenceCounterService(42);

        var result = await OfflineShipmentUtil.TryCreateSsccCodeAsync(new Company { GS1Prefix = "" }, counters);

        Assert.False(result.Ok);
        Assert.NotEmpty(result.Errors);
        // Null means AllocateNextSsccNumberAsync was never called, so no number was used up.
        Assert.Null(counters.SsccRequest);
    }

    /// <summary>
    /// Every allocation method returns the same next value, so the tests see one fixed number
    /// whichever counter is used.
    /// </summary>
    private sealed class FakeSequenceCounterService(long next) : ISequenceCounterService
    {
        public (string Prefix, int Extension)? SsccRequest { get; private set; }

        public Task<long> AllocateNextLotNumberAsync(DateTime productionDate) => Task.FromResult(next);

        public Task<long> AllocateNextSsccNumberAsync(string gs1CompanyPrefix, int extensionDigit)
        {
            SsccRequest = (gs1CompanyPrefix, extensionDigit);
            return Task.FromResult(next);
        }

        public Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date) => Task.FromResult(next);
    }

    /// <summary>
    /// Only SaveAsync is implemented; every other member throws NotSupportedException, so a rule
    /// that read handling units would fail the test.
    /// </summary>
    private sealed class FakeHandlingUnitService : IHandlingUnitService
    {
        public HandlingUnit? Saved { get; private set; }

        public Task<Guid> SaveAsync(HandlingUnit handlingUnit)
        {
            Saved = handlingUnit;
            return Task.FromResult(Guid.NewGuid());
        }

        public Task<Dictionary<Guid, Guid>> GetOriginDocumentMapAsync(List<Guid> handlingUnitIds) => throw new NotSupportedException();
        public Task<HandlingUnit> FindByIdAsync(Guid handlingUnitId, string[] includes = null) => throw new NotSupportedException();
        public Task<HandlingUnit> FindByLabelCodeAsync(string labelCode, string[] includes = null) => throw new NotSupportedException();
        public Task<List<HandlingUnit>> GetAllAsync(string search = null, HandlingUnitFilter filter = null, string[] includes = null, bool includeDeleted = false) => throw new NotSupportedException();
        public Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter filter = null, bool includeDeleted = false) => throw new NotSupportedException();
        public Task<List<HandlingUnit>> GetByIdsAsync(IEnumerable<Guid> ids, string[] includes = null) => throw new NotSupportedException();
        public Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter filter = null, string[] includes = null, bool includeDeleted = false) => throw new NotSupportedException();
        public Task SyncManyAsync(List<HandlingUnit> handlingUnits) => throw new NotSupportedException();
    }
}
