/*
 * Serves Driver entities through the shared base repository, searchable by Id and name and ordered
 * by name ascending by default, with no filter type.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBDriverRepository : DBBaseEntityRepository<Driver>, IDriverRepository
{
    public DBDriverRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Id,
            c => c.Name
        ];
        DefaultOrder = [new OrderCriterion<Driver>(d => d.Name, SortDirection.Ascending)];
    }
}
