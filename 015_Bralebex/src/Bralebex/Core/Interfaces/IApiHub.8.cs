/*
 * Adds the pack spec calls to the hub contract. They cover a timestamp-based list fetch, a paged
 * text search, four navigation lookups driven by serializable order criteria, and add, update and
 * delete calls.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime since, string[] syncUsages, bool includeDeleted);

    Task<Common.PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int page, int pageSize, string searchText, string[] searchExcludedProperties);

    /// <summary>
    /// The four navigation calls return a nullable pack spec, so an empty result must be handled.
    /// </summary>
    Task<PackSpec?> PackSpec_GetFirstAsync(List<Common.SerializableOrderCriterion> orderCriteria, string[] searchExcludedProperties);

    Task<PackSpec?> PackSpec_GetLastAsync(List<Common.SerializableOrderCriterion> orderCriteria, string[] searchExcludedProperties);

    /// <summary>
    /// Next and previous also take the Guid of the pack spec to move from.
    /// </summary>
    Task<PackSpec?> PackSpec_GetNextAsync(Guid referenceId, List<Common.SerializableOrderCriterion> orderCriteria, string[] searchExcludedProperties);

    Task<PackSpec?> PackSpec_GetPreviousAsync(Guid referenceId, List<Common.SerializableOrderCriterion> orderCriteria, string[] searchExcludedProperties);

    /// <summary>
    /// Add and update both return a Guid, while delete returns a bool.
    /// </summary>
    Task<Guid> PackSpec_AddAsync(PackSpec entity);

    Task<Guid> PackSpec_UpdateAsync(PackSpec entity);

    Task<bool> PackSpec_DeleteAsync(PackSpec entity);
}
