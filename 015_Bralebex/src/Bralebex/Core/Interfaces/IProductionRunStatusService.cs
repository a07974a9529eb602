/*
 * Declares a single call that lists production run statuses, with deleted ones optionally
 * included.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IProductionRunStatusService
{
    Task<List<ProductionRunStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
