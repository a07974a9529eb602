/*
 * Declares reads of EggGraderProduct entities, either all of them or those for one egg grader
 * Guid, plus a save that returns a Guid.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Core.Interfaces;

public interface IEggGraderProductService
{
    Task<List<EggGraderProduct>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<EggGraderProduct>> GetByEggGraderIdAsync(Guid eggGraderId, string[] includes = null);
    Task<Guid> SaveAsync(EggGraderProduct eggGraderProduct);
}
