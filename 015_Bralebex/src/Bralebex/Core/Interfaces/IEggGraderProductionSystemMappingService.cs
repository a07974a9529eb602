/*
 * Declares lookup by Guid, full and per-grader lists, change-since reads, and add, update and
 * delete of EggGraderProductionSystemMapping records. Add and update return a Guid, while delete
 * returns a bool.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IEggGraderProductionSystemMappingService
{
    Task<EggGraderProductionSystemMapping> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<EggGraderProductionSystemMapping>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(Guid eggGraderId, string[] includes = null);
    /// <summary>
    /// Takes a DateTime cutoff. Like GetAllAsync, its includeDeleted flag defaults to false, so
    /// callers must pass true to widen the result.
    /// </summary>
    Task<List<EggGraderProductionSystemMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<Guid> AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<Guid> UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    /// <summary>
    /// Unlike AddAsync and UpdateAsync, which yield a Guid, this returns a bool.
    /// </summary>
    Task<bool> DeleteAsync(EggGraderProductionSystemMapping eggGraeggGraderProductionSystemMappingder);

}
