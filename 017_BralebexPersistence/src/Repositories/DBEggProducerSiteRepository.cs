using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Producer sites are searched and ordered only by code; no ApplyFilters override is shown here.
/// </summary>
public class DBEggProducerSiteRepository : DBBaseEntityRepository<EggProducerSite, EggProducerSiteFilter>, IEggProducerSiteRepository
{
    public DBEggProducerSiteRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code
        ];

        DefaultOrder = [new OrderCriterion<EggProducerSite>(c => c.Code, SortDirection.Ascending)];
    }
}
