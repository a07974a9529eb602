/*
 * Service for EggGraderProductionSystemMapping entities that takes all saving and event behaviour
 * from DBBaseEntityService and adds one query listing the mappings of a given egg grader.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

public class DBEggGraderProductionSystemMappingService : DBBaseEntityService<EggGraderProductionSystemMapping>, IEggGraderProductionSystemMappingService
{
    private readonly IEggGraderProductionSystemMappingRepository _eggGraderProductionSystemMappingRepository;

    public DBEggGraderProductionSystemMappingService(AppDbContext dbContext, IEggGraderProductionSystemMappingRepository eggGraderProductionSystemMappingRepository, IEntityEventStore entityEventStore)
        : base(dbContext, eggGraderProductionSystemMappingRepository, entityEventStore)
    {
        _eggGraderProductionSystemMappingRepository = eggGraderProductionSystemMappingRepository;
    }

    public async Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        // Filters on EggGraderId through the repository's generic GetByAsync, passing includes
        // through so the caller chooses which related data is loaded with each mapping.
        return await _eggGraderProductionSystemMappingRepository.GetByAsync(x => x.EggGraderId, eggGraderId, includes);
    }
}
