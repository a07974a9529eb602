/*
 * Async contract for reading BOM records by id, in full or by product id, and for adding, updating
 * or deleting them.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IBOMService
{
	Task<BOM> FindByIdAsync(Guid id, string[] includes = null);
	Task<List<BOM>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
	Task<List<BOM>> GetByProductIdAsync(Guid productId, string[] includes = null);

	Task<Guid> AddAsync(BOM bom);
	Task<Guid> UpdateAsync(BOM bom);
	Task<bool> DeleteAsync(BOM bom);
}
