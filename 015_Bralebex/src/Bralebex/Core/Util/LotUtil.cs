using System;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

/// <summary>
/// Utility methods for lots.
/// </summary>
public static class LotUtil
{
    /// <summary>
    /// Builds a stable, human-readable name for UUID‑v5 derivation.
    /// Format: &lt;JJJyy&gt;|&lt;EggProducerCode&gt;|&lt;DailySequenceCode&gt;
    /// Example: "261-25|AWYN42|0"
    /// </summary>
    public static string BuildUuid5Name(this Lot lot)
    {
        // These are InvalidOperationExceptions because they report missing state on the lot, not a
        // bad argument.
        if (lot.LayDate == null)
            throw new InvalidOperationException("LayDate must be set.");

        if (string.IsNullOrWhiteSpace(lot.EggProducerCode))
            throw new InvalidOperationException("EggProducerCode must be set.");

        if (string.IsNullOrWhiteSpace(lot.Code))
            throw new InvalidOperationException("Code (daily sequence) must be set.");

        // Julian day + last two digits of year (e.g. 261-25)
        var julian = JulianUtil.ToDddYy(lot.LayDate.Value);

        // The producer code is upper-cased so case variants yield the same name and therefore the
        // same UUID. Code is used as-is, so its casing or spacing changes the name.
        return $"{julian}|{lot.EggProducerCode.ToUpperInvariant()}|{lot.Code}";
    }    
    
    /// <summary>
    /// Generates a lot code for a production lot.
    /// Format: <c>P-SERIESCODE-yyyyMMdd</c> followed by the egg production system code.
    /// </summary>
    /// <param name="seriesCode">The series code.</param>
    /// <param name="productionDate">The date birds were placed in the production systems.</param>
    /// <param name="eggProductionSystemCode">Numeric code of the egg production system.</param>
    /// <returns>A lot code string.</returns>
    public static string GenerateProductionCode(string seriesCode, DateTime productionDate, int eggProductionSystemCode)
    {
        // There is no separator between the 8-digit date and the system code. System code 3
        // appends "3", while 12 appends "12".
        return "P-" + seriesCode + "-" + productionDate.ToString("yyyyMMdd") + eggProductionSystemCode.ToString();
    }

    /// <summary>
    /// Creates a hatchery lot whose best-before date is 28 days after the lay date.
    /// </summary>
    /// <param name="lotType">The lot type.</param>
    /// <param name="series">The series whose code prefixes the lot code.</param>
    /// <param name="product">The product of the lot.</param>
    /// <param name="layDate">Date eggs were laid</param>
    /// <param name="eggProductionSystem">The egg production system.</param>
    /// <param name="producerCode">The egg producer code.</param>
    /// <returns>The new lot.</returns>
    public static Lot CreateHatcheryLot(LotType lotType, Series series, Product product, DateTime layDate, EggProductionSystem eggProductionSystem, string producerCode)
    {  
        return new Lot
        {
            LotType = lotType,
            Series = series,
            Product = product,
            EggProductionSystem = eggProductionSystem,
            EggProducerCode = producerCode,
            LayDate = layDate,
            BestBeforeDate = layDate.AddDays(28),
            Code = GenerateHatcheryCode(series.Code, layDate, producerCode),
        };
    }

    public static string GenerateHatcheryCode(string seriesCode, DateTime layDate, string producerCode)
    {
        // The producer code follows the Julian part directly, after StringUtil.RemoveWhitespace
        // with '-' as an extra character.
        return seriesCode + "-" + JulianUtil.ToDddYy(layDate) + StringUtil.RemoveWhitespace(producerCode, ['-']);
    }

    /// <summary>
    /// Generates the default lot code used when no explicit code is supplied.
    /// Format: <c>SERIESCODE-</c> followed by the current Julian date and the current time
    /// in <c>HHmmssfff</c> format (millisecond precision).
    /// </summary>
    /// <param name="seriesCode">The series code used as the prefix.</param>
    /// <returns>A lot code string.</returns>
    public static string GenerateDefaultCode(string seriesCode)
    {
        // This uses local server time. Two calls in the same millisecond with the same series code
        // produce the same code.
        var now = DateTime.Now;
        var julian = JulianUtil.ToDddYy(now);
        var time = now.ToString("HHmmssfff");
        return seriesCode + "-" + julian + time;
    }
}
