/*
 * Unit tests that fix the text formats LotUtil and Lot produce: hatchery lot codes built from
 * series, day of year, two-digit year and producer code, production codes, default codes, and the
 * pipe-joined name with its rejection of missing parts.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Util;

namespace Bralebex.Tests;

public class LotUtilTests
{
    [Fact]
    public void CreateHatcheryLot_CodesJulianDateAndProducerAndExpiresAfter28Days()
    {
        // 18 September 2025 is day 261; the producer code loses its spaces and dashes.
        var lot = LotUtil.CreateHatcheryLot(new LotType(), new Series { Code = "HL" }, null!, new DateTime(2025, 9, 18), null!, "2 PT-123");

        Assert.Equal("HL-261-252PT123", lot.Code);
        // September 18 plus 28 days lands on October 16.
        Assert.Equal(new DateTime(2025, 10, 16), lot.BestBeforeDate);
    }

    [Fact]
    public void GenerateProductionCode_AppendsSystemCodeToDate()
    {
        // Traced: prefix P, system code S1, the date as 20250307, then the number 12 appended.
        Assert.Equal("P-S1-2025030712", LotUtil.GenerateProductionCode("S1", new DateTime(2025, 3, 7), 12));
    }

    [Fact]
    public void GenerateDefaultCode_IsSeriesJulianDateAndTime()
    {
        // Only the shape is asserted because the call is given no date.
        Assert.Matches(@"^S1-\d{3}-\d{2}\d{9}$", LotUtil.GenerateDefaultCode("S1"));
    }

    [Fact]
    public void BuildUuid5Name_JoinsJulianDateUpperProducerAndCode()
    {
        var lot = new Lot { LayDate = new DateTime(2025, 9, 18), EggProducerCode = "awyn42", Code = "0" };

        Assert.Equal("261-25|AWYN42|0", lot.BuildUuid5Name());
    }

    [Theory]
    [InlineData(false, "AWYN42", "0")]
    [InlineData(true, " ", "0")]
    [InlineData(true, "AWYN42", "")]
    public void BuildUuid5Name_MissingPart_Throws(bool hasLayDate, string producerCode, string code)
    {
        // Each row blanks one part: no lay date, a whitespace-only producer code, or an empty
        // code.
        var lot = new Lot { LayDate = hasLayDate ? new DateTime(2025, 9, 18) : null, EggProducerCode = producerCode, Code = code };

        Assert.Throws<InvalidOperationException>(() => lot.BuildUuid5Name());
    }
}
