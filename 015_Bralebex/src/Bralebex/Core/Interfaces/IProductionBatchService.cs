/*
 * Declares the contract for production batches: a lookup by id, a list that can be narrowed by
 * search text and a filter, and a save that returns a Guid.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Core.Interfaces;

public interface IProductionBatchService
{
    Task<ProductionBatch> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<ProductionBatch>> GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false);

    Task<Guid> SaveAsync(ProductionBatch productionBatch);
}
