/*
 * Service for product packaging entities that relies wholly on the generic base service; its
 * constructor passes on the database context, the packaging repository and the event store.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services
{
    public class DBProductPackagingService : DBBaseEntityService<ProductPackaging>, IProductPackagingService
    {
        public DBProductPackagingService(AppDbContext dbContext, IProductPackagingRepository productPackagingRepository, IEntityEventStore entityEventStore)
            : base(dbContext, productPackagingRepository, entityEventStore)
        {
        }
    }
}
