/*
 * Declares read-only access to ProductPackaging records: a full list and a list of those updated
 * since a DateTime.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IProductPackagingService
{
    Task<List<ProductPackaging>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<ProductPackaging>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
}
