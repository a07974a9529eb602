using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Persistence.Interfaces;

public interface IHandlingUnitRepository : IBaseEntityRepository<HandlingUnit, HandlingUnitFilter>
{
    /// <summary>
    /// The highest counter used for the series and location on the day of date, or 0.
    /// </summary>
    Task<int> GetLastCounterAsync(Series series, Location location, DateTime date);
}
