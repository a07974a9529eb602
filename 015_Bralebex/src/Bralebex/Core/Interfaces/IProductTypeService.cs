/*
 * Declares one read that returns ProductType entities as a list.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IProductTypeService
{
    Task<List<ProductType>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
