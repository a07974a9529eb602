/*
 * Service for pack spec material entities with no code of its own; the constructor only forwards
 * the database context, the material repository and the event store to the generic base service.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services
{
    public class DBPackSpecMaterialService : DBBaseEntityService<PackSpecMaterial>, IPackSpecMaterialService
    {
        public DBPackSpecMaterialService(AppDbContext dbContext, IPackSpecMaterialRepository packSpecMaterialRepository, IEntityEventStore entityEventStore)
            : base(dbContext, packSpecMaterialRepository, entityEventStore)
        {
        }
    }
}
