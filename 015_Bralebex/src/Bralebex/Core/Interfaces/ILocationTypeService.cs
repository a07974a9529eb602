/*
 * Declares read-only access to LocationType records: lookup by Guid, a full list, and a list of
 * those updated since a DateTime.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ILocationTypeService
{
    Task<LocationType> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<LocationType>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<LocationType>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
}
