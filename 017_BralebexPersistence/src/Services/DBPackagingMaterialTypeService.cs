/*
 * Service for packaging material type entities with no behaviour of its own; its constructor only
 * forwards the database context, the type repository and the event store to the generic base
 * service.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services
{
    public class DBPackagingMaterialTypeService : DBBaseEntityService<PackagingMaterialType>, IPackagingMaterialTypeService
    {
        public DBPackagingMaterialTypeService(AppDbContext dbContext, IPackagingMaterialTypeRepository packagingMaterialTypeRepository, IEntityEventStore entityEventStore)
            : base(dbContext, packagingMaterialTypeRepository, entityEventStore)
        {
        }
    }
}
