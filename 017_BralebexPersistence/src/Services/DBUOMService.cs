using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Units of measure: the filtered DBBaseEntityService over the unit repository, with the system
/// base unit lookup and record navigation that stays among the units matching the filter.
/// </summary>
public class DBUOMService : DBBaseEntityService<UOM, UomFilter>, IUOMService
{
    private readonly IUOMRepository _uomRepository;

    public DBUOMService(AppDbContext dbContext, IUOMRepository uomRepository, IEntityEventStore entityEventStore)
        : base(dbContext, uomRepository, entityEventStore)
    {
        _uomRepository = uomRepository;
    }

    /// <summary>
    /// Returns null when no unit is flagged as the system base unit.
    /// </summary>
    public async Task<UOM?> GetSystemBaseUnitAsync(string[]? includes = null)
    {
        return await _uomRepository.FindByAsync(x => x.IsSystemBaseUnit, true, includes);
    }

    public async Task<UOM?> GetFirstAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
    {
        return await _uomRepository.GetFirstAsync(filter, orderCriteria, includes);
    }

    public async Task<UOM?> GetLastAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
    {
        return await _uomRepository.GetLastAsync(filter, orderCriteria, includes);
    }

    public async Task<UOM?> GetNextAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
    {
        return await _uomRepository.GetNextAsync(currentId, filter, orderCriteria, includes);
    }

    public async Task<UOM?> GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
    {
        return await _uomRepository.GetPreviousAsync(currentId, filter, orderCriteria, includes);
    }
}
