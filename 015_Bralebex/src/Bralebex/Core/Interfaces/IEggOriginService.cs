/*
 * Declares one read that returns EggOrigin value objects, optionally narrowed by an
 * EggOriginFilter.
 */
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IEggOriginService
{
    Task<List<EggOrigin>> GetAllAsync(EggOriginFilter filter = null);
}
