/*
 * Declares reads of EggSize entities: lookup by Guid, a full list, paged search, change-since
 * reads, and navigation to first, last, next and previous under an optional ordering. It has one
 * write, SaveAsync. There are no separate add, update or delete methods here.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IEggSizeService
{
    Task<EggSize> FindByIdAsync(Guid eggSizeId, string[] includes = null);
    Task<List<EggSize>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Page number and page size are required. Search and includes default to null, and this
    /// overload takes no filter or includeDeleted flag.
    /// </summary>
    Task<PaginatedResult<EggSize>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<List<EggSize>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<EggSize> GetFirstAsync(List<OrderCriterion<EggSize>> orderCriteria = null, string[] includes = null);
    Task<EggSize> GetLastAsync(List<OrderCriterion<EggSize>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Next and previous need the current record's Guid. The ordering list is typed to EggSize and
    /// may be null.
    /// </summary>
    Task<EggSize> GetNextAsync(Guid currentId, List<OrderCriterion<EggSize>> orderCriteria = null, string[] includes = null);
    Task<EggSize> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggSize>> orderCriteria = null, string[] includes = null);

    Task<Guid> SaveAsync(EggSize eggSize);
}
