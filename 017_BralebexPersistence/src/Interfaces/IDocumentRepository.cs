/*
 * Extends the Document repository, filtered by DocumentFilter, with lookups narrowed by document
 * type and series, or by series and destination location. Several members share names with base
 * members but take different arguments, so which one runs depends on the arguments passed. Under
 * C# overload rules, a call that fits an overload declared here binds to it, not to the same-named
 * base member.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Persistence.Interfaces;

/// <summary>
/// Documents are numbered per type and series; the lookups here work within one type and series.
/// </summary>
public interface IDocumentRepository : IBaseEntityRepository<Document, DocumentFilter>
{
    /// <summary>
    /// Unlike the base count, this one takes a filter and can count deleted rows, but has no search
    /// text.
    /// </summary>
    Task<int> GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false);

    Task<int> GetCountOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, string? search = null);

    Task<List<Document>> GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize,
        string? search = null, string[]? includes = null);

    Task<Document?> GetLastOfDate(Guid typeId, Guid seriesId, DateTime date);

    Task<int> GetMaxNumberAsync(Guid typeId, Guid seriesId);

    Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId);

    /// <summary>
    /// These two scope by series and destination location instead of by a DocumentFilter.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false);

    Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null,
        string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// The type and series ids come first and must be non-null here, where the base versions take a
    /// filter.
    /// </summary>
    Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null,
        string[]? includes = null);

    Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null,
        string[]? includes = null);

    Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId,
        List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);

    Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId,
        List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
}
