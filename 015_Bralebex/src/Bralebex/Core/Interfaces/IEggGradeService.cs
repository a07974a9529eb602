/*
 * Declares one asynchronous read that returns EggGrade entities as a list.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IEggGradeService
{
    Task<List<EggGrade>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
