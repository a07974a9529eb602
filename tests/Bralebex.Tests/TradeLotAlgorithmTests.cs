/*
 * Checks the legacy and new trade-lot code algorithms against codes worked out by hand for fixed
 * production dates.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.TradeLotAlgorithms;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Tests;

public class TradeLotAlgorithmTests
{
    /// <summary>
    /// Builds a context for site PT1234 with alt code PT1 and an internal producer, unless the
    /// caller overrides them.
    /// </summary>
    private static TradeLotGenerationContext Context(DateTime date, string? altCode = "PT1",
        EggProducerTypeCode type = EggProducerTypeCode.Internal) => new()
    {
        EggProducerSite = new EggProducerSite { Code = "PT1234", AltCode = altCode, EggProducerTypeCode = type },
        ProductionDate = date,
    };

    [Fact]
    public async Task Legacy_BuildsAltCodeMonthDayAndWeekdayLetters()
    {
        // Saturday 31 December: the last entry of each table (month Q, day DB, weekday H).
        var code = await new DraralixLegacyAlgorithm().GenerateAsync(Context(new DateTime(2022, 12, 31)));

        // The alt code PT1 followed by the month Q, the day DB and the weekday H.
        Assert.Equal("PT1QDBH", code);
    }

    [Fact]
    public async Task Legacy_SiteWithoutAltCode_Throws()
    {
        var algorithm = new DraralixLegacyAlgorithm();

        // A blank alt code counts as missing. ThrowsAsync<Exception> demands exactly Exception,
        // not a subclass.
        await Assert.ThrowsAsync<Exception>(() => algorithm.GenerateAsync(Context(new DateTime(2024, 2, 14), altCode: " ")));
    }

    [Theory]
    // Day 45 of 2024: 45 * 24 = 1080, 1080 % 23 = 22 -> 'W'.
    [InlineData(EggProducerTypeCode.Internal, "L04524W")]
    // An external site adds one: 1081 % 23 = 0 -> 'A'.
    [InlineData(EggProducerTypeCode.External, "L04524A")]
    public async Task New_CheckLetterIsDayOfYearTimesYearModulo23(EggProducerTypeCode type, string expected)
    {
        // The expected code reads as L, the zero-padded day of year 045, 24 from the year, then
        // the check letter.
        var code = await new DraralixNewAlgorithm().GenerateAsync(Context(new DateTime(2024, 2, 14), type: type));

        Assert.Equal(expected, code);
    }
}
