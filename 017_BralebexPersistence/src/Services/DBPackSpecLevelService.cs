/*
 * Service for pack spec level entities. It leaves general handling to the generic base service and
 * adds one lookup: every level that belongs to a single pack spec.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services
{
    public class DBPackSpecLevelService : DBBaseEntityService<PackSpecLevel>, IPackSpecLevelService
    {
        /// <summary>
        /// This gives a typed view of the base class's repository, so the lookup below can call the
        /// level repository without casting at each use.
        /// </summary>
        private IPackSpecLevelRepository _packSpecLevelRepository
        {
            get { return (IPackSpecLevelRepository)_repository; }
        }


        public DBPackSpecLevelService(AppDbContext dbContext, IPackSpecLevelRepository packSpecLevelRepository, IEntityEventStore entityEventStore)
            : base(dbContext, packSpecLevelRepository, entityEventStore)
        {
        }

        public async Task<List<PackSpecLevel>> GetByPackSpecIdAsync(Guid packSpecId, string[]? includes = null)
        {
            // This filters on PackSpecId equal to the argument, and includes is handed on to the
            // repository unchanged.
            return await _packSpecLevelRepository.GetByAsync(x => x.PackSpecId, packSpecId, includes);
        }
    }
}
