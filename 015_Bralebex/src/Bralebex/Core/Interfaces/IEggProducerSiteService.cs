/*
 * Declares the full read and write contract for EggProducerSite entities. It covers lookup by Guid
 * or by code, searchable and filterable lists, paged results and change-since reads. It also
 * covers first, last, next and previous navigation under ordering the caller supplies, plus add,
 * update, save and delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IEggProducerSiteService
{
    Task<EggProducerSite> FindByIdAsync(Guid id, string[] includes = null);
    Task<EggProducerSite> FindByCodeAsync(string code, string[] includes = null);
    /// <summary>
    /// Search text, filter and includes all default to null, and includeDeleted defaults to false,
    /// so a bare call passes no narrowing arguments at all.
    /// </summary>
    Task<List<EggProducerSite>> GetAllAsync(string search = null, EggProducerSiteFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Page number and page size are required ints with no defaults. The page comes back wrapped in
    /// PaginatedResult, and this overload has no includeDeleted flag.
    /// </summary>
    Task<PaginatedResult<EggProducerSite>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, EggProducerSiteFilter filter = null, string[] includes = null);
    Task<List<EggProducerSite>> GetUpdatedSinceAsync(DateTime dateTime, EggProducerSiteFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// The ordering is a list of OrderCriterion typed to EggProducerSite. When it is left null, the
    /// choice of order rests with the implementation.
    /// </summary>
    Task<EggProducerSite> GetFirstAsync(List<OrderCriterion<EggProducerSite>> orderCriteria = null, string[] includes = null);
    Task<EggProducerSite> GetLastAsync(List<OrderCriterion<EggProducerSite>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Next and previous take the Guid of the current record as their anchor, together with the
    /// same optional ordering list as first and last.
    /// </summary>
    Task<EggProducerSite> GetNextAsync(Guid currentId, List<OrderCriterion<EggProducerSite>> orderCriteria = null, string[] includes = null);
    Task<EggProducerSite> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggProducerSite>> orderCriteria = null, string[] includes = null);

    Task<Guid> AddAsync(EggProducerSite eggGrader);
    Task<Guid> UpdateAsync(EggProducerSite eggGrader);
    /// <summary>
    /// SaveAsync takes the same parameter and returns the same Guid type as AddAsync and
    /// UpdateAsync. DeleteAsync returns a bool instead.
    /// </summary>
    Task<Guid> SaveAsync(EggProducerSite eggGrader);
    Task<bool> DeleteAsync(EggProducerSite eggGrader);
}
