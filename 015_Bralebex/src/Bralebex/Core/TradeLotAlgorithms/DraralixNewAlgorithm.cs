/*
 * Builds a code from "L", the three-digit day of year, the year modulo 100 and a check letter.
 */
using System.Threading.Tasks;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.TradeLotAlgorithms;

public class DraralixNewAlgorithm : ITradeLotCodeAlgorithm
{
    public string Key { get; } = "draralix_new";
    public string Name { get; } = "Draralix - Novo";

    public Task<string> GenerateAsync(TradeLotGenerationContext context)
    {
        var date = context.ProductionDate;
        bool allGeneric = context.EggProducerSite.EggProducerTypeCode == EggProducerTypeCode.External;
        var dayOfYear = date.DayOfYear;
        var year = date.Year % 100;
        // For day 45 of 2024: 45*24=1080, and 1080%23=22 gives 'W'. For an external producer,
        // 1081%23=0 gives 'A'. The letter always falls between A and W.
        var calculation = (dayOfYear * year + (allGeneric ? 1 : 0)) % 23; // Modolo 23

        var crivo = (char)(65 + calculation);

        // The year is not padded, so 2005 writes "5", not "05".
        return Task.FromResult($"L{dayOfYear:000}{year}{crivo}");
    }
}
