/*
 * Declares reads of PackSpecLevel entities, either all of them or those for one pack spec Guid.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IPackSpecLevelService
{
    Task<List<PackSpecLevel>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<PackSpecLevel>> GetByPackSpecIdAsync(Guid packSpecId, string[] includes = null);
}
