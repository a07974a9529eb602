/*
 * Describes a code generator, carrying a Key and a Name, that turns a TradeLotGenerationContext
 * into a string asynchronously.
 */
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ITradeLotCodeAlgorithm
{
    string Key { get; }
    string Name { get; }
    Task<string> GenerateAsync(TradeLotGenerationContext context);
}
