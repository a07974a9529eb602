/*
 * Serves Company entities through the shared base repository, with an empty list of search fields.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBCompanyRepository : DBBaseEntityRepository<Company>, ICompanyRepository
{
    /// <summary>
    /// The override is sealed, so subclasses cannot redefine SearchFields; the constructor sets it
    /// once through init.
    /// </summary>
    protected sealed override Expression<Func<Company, object>>[] SearchFields { get; init; }

    public DBCompanyRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
