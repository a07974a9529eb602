/*
 * Declares a single call that lists production run supply statuses, with deleted ones optionally
 * included.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IProductionRunSupplyStatusService
{
    Task<List<ProductionRunSupplyStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
