/*
 * Stores HandlingUnitType entities through the generic base repository, setting which fields text
 * search checks and the default sort order.
 */
using System;
using Bralebex.Persistence.Repositories;
using Bralebex.Persistence.Interfaces;

using Bralebex.Persistence.EFCore.DbContexts;

using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Persistence.Repositories;

public class DBHandlingUnitTypeRepository : DBBaseEntityRepository<HandlingUnitType>, IHandlingUnitTypeRepository
{
    protected sealed override System.Linq.Expressions.Expression<Func<HandlingUnitType, object>>[] SearchFields { get; init; }

    public DBHandlingUnitTypeRepository(AppDbContext dbContext)
            : base(dbContext)
    {
        // Text search checks both Code and Name. Results are sorted by Code, ascending, unless
        // another order is given.
        SearchFields = new System.Linq.Expressions.Expression<Func<HandlingUnitType, object>>[] { c => c.Code, c => c.Name };
        DefaultOrder = [new OrderCriterion<HandlingUnitType>(c => c.Code, SortDirection.Ascending)];
    }
}
