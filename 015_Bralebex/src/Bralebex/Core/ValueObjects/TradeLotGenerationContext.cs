using Bralebex.Core.Entities;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// What a trade lot code algorithm builds a code from: the egg producer site and the production
/// date.
/// </summary>
public class TradeLotGenerationContext
{
    public required EggProducerSite EggProducerSite { get; init; }

    public required DateTime ProductionDate { get; init; }
}
