/*
 * Declares reads of PackSpecProduct entities: a full list, those for one product Guid, and those
 * updated since a DateTime.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IPackSpecProductService
{
    Task<List<PackSpecProduct>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[] includes = null);
    Task<List<PackSpecProduct>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

}
