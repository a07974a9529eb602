using System.Linq.Expressions;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Persistence.Interfaces;

/// <summary>
/// Reads and writes one entity type. Reads are untracked; includes are loaded after the rows are
/// read. Deleting marks a row deleted, and deleted rows are left out unless includeDeleted is set.
/// </summary>
public interface IBaseEntityRepository<TEntity> where TEntity : BaseDbEntity
{
    Task<TEntity?> FindByIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// The first row whose selected member equals value.
    /// </summary>
    Task<TEntity?> FindByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value, string[]? includes = null);

    /// <summary>
    /// Every row whose selected member equals value.
    /// </summary>
    Task<List<TEntity>> GetByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value, string[]? includes = null);

    Task<List<TEntity>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);

    Task<List<TEntity>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Rows updated at or after dateTime.
    /// </summary>
    Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// The latest UpdatedAt, or null when there are no rows.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(bool includeDeleted = false);

    Task<int> GetCountAsync(string? search = null);

    /// <summary>
    /// One page (pageNumber from 1) in the given order, or the repository's default order.
    /// </summary>
    Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);

    Task<TEntity?> GetFirstAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);

    Task<TEntity?> GetLastAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);

    Task<TEntity?> GetNextAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);

    Task<TEntity?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);

    /// <summary>
    /// Inserts the entity with the graph it holds and returns it with its Id set.
    /// </summary>
    Task<TEntity> AddAsync(TEntity entity);

    /// <summary>
    /// Writes the entity with the graph it holds; members without an Id are inserted.
    /// </summary>
    Task<TEntity> UpdateAsync(TEntity entity);

    /// <summary>
    /// Inserts when no row has the entity's Id (deleted rows included), otherwise updates.
    /// </summary>
    Task<TEntity> AddOrUpdateAsync(TEntity entity);

    /// <summary>
    /// Marks the row deleted. False when the entity has no Id or no undeleted row has it.
    /// </summary>
    Task<bool> DeleteAsync(TEntity entity);

    /// <summary>
    /// Stores a copy received from elsewhere: the row's own values only, inserted or overwritten by Id.
    /// </summary>
    Task SyncAsync(TEntity entity);

    Task SyncManyAsync(IEnumerable<TEntity> entities);

    /// <summary>
    /// Like SyncManyAsync, and rows missing from entities are marked deleted.
    /// </summary>
    Task SyncAllAsync(IEnumerable<TEntity> entities);
}

/// <summary>
/// A repository whose reads also take a filter of TFilter.
/// </summary>
public interface IBaseEntityRepository<TEntity, TFilter> : IBaseEntityRepository<TEntity>
    where TEntity : BaseDbEntity
    where TFilter : class, IEntityFilter
{
    Task<List<TEntity>> GetAllAsync(string? search = null, TFilter? filter = null, string[]? includes = null,
        bool includeDeleted = false, bool trackChanges = false);

    Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, TFilter? filter = null, string[]? includes = null,
        bool includeDeleted = false);

    Task<DateTime?> GetLastUpdatedAtAsync(TFilter? filter = null, bool includeDeleted = false);

    Task<int> GetCountAsync(string? search = null, TFilter? filter = null);

    Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TFilter? filter = null,
        List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);

    Task<TEntity?> GetFirstAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null,
        string[]? includes = null);

    Task<TEntity?> GetLastAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null,
        string[]? includes = null);

    Task<TEntity?> GetNextAsync(Guid currentId, TFilter? filter = null,
        List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);

    Task<TEntity?> GetPreviousAsync(Guid currentId, TFilter? filter = null,
        List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null);
}
