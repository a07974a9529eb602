/*
 * Serves Country entities through the shared base repository, searchable by ISO2 code and name and
 * ordered by name ascending by default, with no filter type.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;


namespace Bralebex.Persistence.Repositories;

public class DBCountryRepository : DBBaseEntityRepository<Country>, ICountryRepository
{
    public DBCountryRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Iso2,
            c => c.Name
        ];

        DefaultOrder = [new OrderCriterion<Country>(c => c.Name, SortDirection.Ascending)];
    }
}
