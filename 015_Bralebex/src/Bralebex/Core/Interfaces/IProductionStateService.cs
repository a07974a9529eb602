/*
 * Declares a single call that lists production states, with optional include paths and deleted
 * records.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IProductionStateService
{
    Task<List<ProductionState>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
