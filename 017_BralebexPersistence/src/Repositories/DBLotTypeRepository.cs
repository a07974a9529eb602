/*
 * Repository for lot types with no search fields. The SearchFields override is sealed, and because
 * it is init-only, it is fixed when the object is built.
 */
using System.Linq.Expressions;
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBLotTypeRepository : DBBaseEntityRepository<LotType>, ILotTypeRepository
{
    public DBLotTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }

    protected sealed override Expression<Func<LotType, object?>>[] SearchFields { get; init; }
}
