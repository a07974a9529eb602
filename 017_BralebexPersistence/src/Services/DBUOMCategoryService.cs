/*
 * Entity service for unit-of-measure categories that adds nothing to the base service, only
 * passing the context, category repository and event store to it.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Persistence.Interfaces;
using Bralebex.Events.Interfaces;

namespace Bralebex.Persistence.Services;

public class DBUOMCategoryService :
    DBBaseEntityService<UOMCategory>,
    IUOMCategoryService
{
    public DBUOMCategoryService(
        AppDbContext dbContext,
        IUOMCategoryRepository uomCategoryRepository,
        IEntityEventStore entityEventStore
    ) : base(
        dbContext,
        uomCategoryRepository,
        entityEventStore
    )
    {
    }
}
