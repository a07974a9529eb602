using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds no behaviour of its own; everything comes from DBBaseEntityService over the LotType repository.
/// </summary>
public class DBLotTypeService : DBBaseEntityService<LotType>, ILotTypeService
{
    public DBLotTypeService(AppDbContext dbContext, ILotTypeRepository repository, IEntityEventStore entityEventStore)
        : base(dbContext, repository, entityEventStore)
    {
    }
}
