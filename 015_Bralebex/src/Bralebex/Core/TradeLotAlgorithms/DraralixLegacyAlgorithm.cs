/*
 * Builds a lot code from the producer site's alternate code plus month, day and weekday codes read
 * from fixed lookup strings. It throws if the alternate code is blank.
 */
using System;
using System.Threading.Tasks;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.TradeLotAlgorithms;

public class DraralixLegacyAlgorithm : ITradeLotCodeAlgorithm
{
    public string Key => "draralix_legacy";
    public string Name => "Draralix - Original";


    public Task<string> GenerateAsync(TradeLotGenerationContext context)
    {
        if (string.IsNullOrWhiteSpace(context.EggProducerSite.AltCode))
        {
            // The check runs before any date lookup, so a blank code fails even for valid dates.
            throw new Exception("Estabelecimento de Postura sem Cod. Alternativo");
        }
        
        var date = context.ProductionDate;
        var month = date.Month;
        var day = date.Day;
        // DayOfWeek counts Sunday as 0, so weekday runs from 1 (Sunday) to 7 (Saturday).
        var weekday = (int)date.DayOfWeek + 1;

        const string monthCodes = "BCDFGHJLMNPQ";
        const string dayCodes = "ABACADAEAFAGAHAIAJBABBBCBDBEBFBGBHBIBJCACBCCCDCECFCGCHCICJDADB";
        const string weekdayCodes = "ABCDFGH";

        // Month 1 to 12 maps to index 0 to 11, one character each.
        var monthCode = monthCodes.Substring(month - 1, 1);
        // Each day takes two characters: day 3 reads offset 4 with length 2, and day 31 reads
        // offset 60.
        var dayCode = dayCodes.Substring(day * 2 - 2, 2);
        var weekdayCode = weekdayCodes.Substring(weekday - 1, 1);

        
        return Task.FromResult($"{context.EggProducerSite.AltCode}{monthCode}{dayCode}{weekdayCode}");

    }
    
    
}
