using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds no behaviour of its own; everything comes from DBBaseEntityService over the ProductType repository.
/// </summary>
public class DBProductTypeService : DBBaseEntityService<ProductType>, IProductTypeService
{
    public DBProductTypeService(AppDbContext dbContext, IProductTypeRepository repository, IEntityEventStore entityEventStore)
        : base(dbContext, repository, entityEventStore)
    {
    }
}
