/*
 * Declares read-only access to LotType records: lookup by Guid, a full list, and a list of those
 * updated since a DateTime.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ILotTypeService
{
    Task<LotType> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<LotType>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<LotType>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

}
