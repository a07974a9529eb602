/*
 * Declares production run queries keyed by egg grader, finished state and date on top of the
 * shared repository contract.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionRunRepository : IBaseEntityRepository<ProductionRun>
{
    Task<ProductionRun> FindLastByEggGraderIdAsync(System.Guid eggGraderId, string[] includes = null);
    
    Task<ProductionRun> FindUnfinishedByEggGraderIdAsync(System.Guid eggGraderId, string[] includes = null);

    /// <summary>
    /// The date is a DateOnly, so it carries no time of day.
    /// </summary>
    Task<ProductionRun> FindFinishedByDateAndEggGraderAsync(System.DateOnly date, System.Guid eggGraderId, string[] includes = null);

    Task<List<ProductionRun>> GetUnfinishedAsync(string[] includes = null);

    /// <summary>
    /// Returns dates rather than runs for the range given and, unlike the other queries, takes no
    /// includes.
    /// </summary>
    Task<List<System.DateOnly>> GetFinishedRunDatesAsync(System.DateOnly startDate, System.DateOnly endDate);
}
