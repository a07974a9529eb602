/*
 * Declares read-only access to EggGraderType records: a lookup by Guid, a full list, and a list
 * narrowed by a DateTime cutoff.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IEggGraderTypeService
{
    Task<EggGraderType> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<EggGraderType>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<EggGraderType>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

}
