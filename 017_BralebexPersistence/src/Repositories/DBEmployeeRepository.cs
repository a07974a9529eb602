/*
 * Serves Employee entities through the shared base repository, searchable by code and name and
 * ordered by name ascending by default; it has no filter type and adds no filtering.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBEmployeeRepository : DBBaseEntityRepository<Employee>, IEmployeeRepository
{
    public DBEmployeeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.Name
        ];

        DefaultOrder = [new OrderCriterion<Employee>(c => c.Name, SortDirection.Ascending)];
    }
}
