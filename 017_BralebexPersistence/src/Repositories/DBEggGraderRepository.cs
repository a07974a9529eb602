/*
 * Narrows egg grader queries by optional lists of grader type ids and packing center location ids.
 * A null list adds no condition, and when both lists are set a grader must match both.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Egg graders are searched by code or name and listed by code.
/// </summary>
public class DBEggGraderRepository : DBBaseEntityRepository<EggGrader, EggGraderFilter>, IEggGraderRepository
{
    public DBEggGraderRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Code)];
    }

    protected override IQueryable<EggGrader> ApplyFilters(IQueryable<EggGrader> query, EggGraderFilter? filter)
    {
        if (filter == null)
            return query;

        // Once the list is given, graders with no type are dropped. An empty list matches no
        // grader at all, since Contains on it is never true.
        if (filter.EggGraderTypeIds != null)
            query = query.Where(e => e.EggGraderTypeId != null && filter.EggGraderTypeIds.Contains(e.EggGraderTypeId.Value));

        if (filter.PackingCenterLocationIds != null)
            query = query.Where(e => e.PackingCenterLocationId != null && filter.PackingCenterLocationIds.Contains(e.PackingCenterLocationId.Value));

        return query;
    }
}
