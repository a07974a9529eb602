/*
 * Repository contract for Series entities whose reads also accept a SeriesFilter.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Persistence.Interfaces;

public interface ISeriesRepository : IBaseEntityRepository<Series, SeriesFilter>
{
}
