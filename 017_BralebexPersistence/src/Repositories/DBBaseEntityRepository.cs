/*
 * Generic EF Core data access for entities with a nullable Guid Id and an IsDeleted flag. It
 * covers single and list reads, text search, paging, first/last/neighbour navigation, single
 * writes and bulk sync. List reads that page or navigate narrow the query first: search uses LIKE
 * over SearchFields, and ApplyFilters applies in the filtered subclass. They then order the query
 * through ApplyOrderCriteria, with Id as the final tie-break, and only then hand the rows to the
 * graph loader for includes. Subclasses set SearchFields and DefaultOrder in their constructors
 * and may override ApplyFilters to narrow queries.
 */
using System.Linq.Expressions;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.Util;
using LinqKit;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// EF Core repository of one entity type. Reads are untracked and load includes afterwards
/// through <see cref="EfNoTrackingGraphLoader"/>; writes save at once and leave nothing tracked.
/// Deleting marks the row deleted; the model's query filter hides deleted rows.
/// </summary>
public class DBBaseEntityRepository<TEntity> : IBaseEntityRepository<TEntity> where TEntity : BaseDbEntity
{
    /// <summary>
    /// Shared with EfNoTrackingGraphLoader and with SyncManyAsync. Its change tracker is cleared
    /// after each write, which also detaches anything a tracked GetAllAsync call left attached.
    /// </summary>
    protected readonly AppDbContext _dbContext;
    /// <summary>
    /// Resolved once in the constructor; every query in this class starts from it.
    /// </summary>
    protected readonly DbSet<TEntity> _dbSet;

    /// <summary>
    /// Members the free-text search looks in; a row matches when any of them contains the text.
    /// </summary>
    protected virtual Expression<Func<TEntity, object?>>[] SearchFields { get; init; } = [];

    /// <summary>
    /// Order used when a caller gives none.
    /// </summary>
    protected List<OrderCriterion<TEntity>> DefaultOrder { get; init; } = [new(e => e.CreatedAt)];

    /// <summary>
    /// Subclass constructors run after this one and may replace SearchFields and DefaultOrder
    /// through their init accessors, as DBBOMRepository does.
    /// </summary>
    public DBBaseEntityRepository(AppDbContext dbContext)
    {
        _dbContext = dbContext;
        _dbSet = dbContext.Set<TEntity>();
    }

    /// <summary>
    /// Returns null when no visible row has this Id, since the query filter applies. Includes are
    /// loaded only for a found row, and null includes skip the loader entirely.
    /// </summary>
    public virtual async Task<TEntity?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        var entity = await _dbSet.AsNoTracking().FirstOrDefaultAsync(e => e.Id == id);

        if (entity is not null && includes is not null)
        {
            await LoadIncludes(entity, includes);
        }

        return entity;
    }

    /// <summary>
    /// Matches rows whose selected member equals value, through EqualsPredicate. No ordering is
    /// applied, so with several matches the database decides which row comes first.
    /// </summary>
    public virtual async Task<TEntity?> FindByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value, string[]? includes = null)
    {
        var entity = await _dbSet.AsNoTracking().Where(EqualsPredicate(selector, value)).FirstOrDefaultAsync();

        if (entity is not null && includes is not null)
        {
            await LoadIncludes(entity, includes);
        }

        return entity;
    }

    /// <summary>
    /// Returns all rows whose selected member equals value, unordered. The whole list goes to the
    /// loader together when includes are given.
    /// </summary>
    public virtual async Task<List<TEntity>> GetByAsync<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value, string[]? includes = null)
    {
        var entities = await _dbSet.AsNoTracking().Where(EqualsPredicate(selector, value)).ToListAsync();

        if (includes is not null)
        {
            await LoadIncludes(entities, includes);
        }

        return entities;
    }

    /// <summary>
    /// ids is enumerated once into a list that the query sends to Contains. Rows with a null Id
    /// never match. Unknown or repeated ids add no rows. The result follows database order, not the
    /// order of ids.
    /// </summary>
    public virtual async Task<List<TEntity>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
    {
        var idList = ids.ToList();
        var entities = await _dbSet.AsNoTracking()
            .Where(e => e.Id != null && idList.Contains(e.Id.Value))
            .ToListAsync();

        if (includes is not null)
        {
            await LoadIncludes(entities, includes);
        }

        return entities;
    }

    /// <summary>
    /// includeDeleted lifts every global query filter, not only the deleted-row one. It is also
    /// passed to the loader, so related rows follow the same rule. Rows come back in DefaultOrder,
    /// then by Id.
    /// </summary>
    public virtual async Task<List<TEntity>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var query = _dbSet.AsNoTracking();

        if (includeDeleted)
        {
            query = query.IgnoreQueryFilters();
        }

        var entities = await ApplyOrderCriteria(query, DefaultOrder).ToListAsync();

        if (includes is not null)
        {
            await LoadIncludes(entities, includes, includeDeleted);
        }

        return entities;
    }

    /// <summary>
    /// The bound is inclusive, so a row updated exactly at dateTime is returned again when the
    /// caller passes the last UpdatedAt it saw. No ordering is applied.
    /// </summary>
    public virtual async Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var query = _dbSet.AsNoTracking().Where(e => e.UpdatedAt >= dateTime);

        if (includeDeleted)
        {
            query = query.IgnoreQueryFilters();
        }

        var entities = await query.ToListAsync();

        if (includes is not null)
        {
            await LoadIncludes(entities, includes, includeDeleted);
        }

        return entities;
    }

    /// <summary>
    /// The cast to DateTime? makes MaxAsync yield null on an empty set instead of throwing. With
    /// includeDeleted, deleted rows can supply the maximum.
    /// </summary>
    public virtual async Task<DateTime?> GetLastUpdatedAtAsync(bool includeDeleted = false)
    {
        var query = _dbSet.AsNoTracking();

        if (includeDeleted)
        {
            query = query.IgnoreQueryFilters();
        }

        return await query.MaxAsync(e => (DateTime?)e.UpdatedAt);
    }

    /// <summary>
    /// Counts with the same search as GetPaginatedAsync, so a total and its pages agree.
    /// </summary>
    public virtual async Task<int> GetCountAsync(string? search = null)
    {
        return await ApplySearch(_dbSet.AsNoTracking(), search).CountAsync();
    }

    public virtual async Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetPageAsync(ApplySearch(_dbSet.AsNoTracking(), search), pageNumber, pageSize, orderCriteria, includes);
    }

    /// <summary>
    /// The first row in the given or default order. GetLastAsync uses the same path with every
    /// direction flipped, rather than reading to the end.
    /// </summary>
    public virtual async Task<TEntity?> GetFirstAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetEdgeAsync(_dbSet.AsNoTracking(), orderCriteria, includes, last: false);
    }

    public virtual async Task<TEntity?> GetLastAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetEdgeAsync(_dbSet.AsNoTracking(), orderCriteria, includes, last: true);
    }

    /// <summary>
    /// Steps through the unfiltered visible rows; the filtered subclass overload restricts the step
    /// to the filter's rows.
    /// </summary>
    public virtual async Task<TEntity?> GetNextAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetNeighbourAsync(_dbSet.AsNoTracking(), currentId, orderCriteria, includes, step: 1);
    }

    public virtual async Task<TEntity?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetNeighbourAsync(_dbSet.AsNoTracking(), currentId, orderCriteria, includes, step: -1);
    }

    /// <summary>
    /// Add marks the entity and any reachable untracked related entities as Added. The object
    /// passed in is returned, holding whatever values the save set on it, and it is no longer
    /// tracked.
    /// </summary>
    public virtual async Task<TEntity> AddAsync(TEntity entity)
    {
        _dbSet.Add(entity);
        await SaveAndDetachAsync();
        return entity;
    }

    /// <summary>
    /// Update marks the entity Modified, so every column is written, not only the changed ones.
    /// Reachable related entities are attached along with it.
    /// </summary>
    public virtual async Task<TEntity> UpdateAsync(TEntity entity)
    {
        _dbSet.Update(entity);
        await SaveAndDetachAsync();
        return entity;
    }

    /// <summary>
    /// ExistsAsync ignores query filters, so an entity whose Id belongs to a deleted row takes the
    /// update path rather than an insert with a duplicate key.
    /// </summary>
    public virtual async Task<TEntity> AddOrUpdateAsync(TEntity entity)
    {
        if (entity.Id is null || !await ExistsAsync(entity.Id.Value))
        {
            return await AddAsync(entity);
        }

        return await UpdateAsync(entity);
    }

    /// <summary>
    /// Loads the stored row tracked and sets only IsDeleted, so other changes on the passed entity
    /// are not saved. Because the query filter applies, a missing or already deleted row returns
    /// false. The passed object is marked only after the save succeeds.
    /// </summary>
    public virtual async Task<bool> DeleteAsync(TEntity entity)
    {
        if (entity.Id is null)
        {
            return false;
        }

        var stored = await _dbSet.FirstOrDefaultAsync(e => e.Id == entity.Id);
        if (stored is null)
        {
            return false;
        }

        stored.IsDeleted = true;
        await SaveAndDetachAsync();
        entity.IsDeleted = true;
        return true;
    }

    public virtual async Task SyncAsync(TEntity entity)
    {
        await SyncManyAsync([entity]);
    }

    /// <summary>
    /// Saved through the synchronous SaveChanges, which the timestamp interceptor leaves alone,
    /// so the rows keep the CreatedAt and UpdatedAt they came with.
    /// </summary>
    public virtual async Task SyncManyAsync(IEnumerable<TEntity> entities)
    {
        // Materialised once because the input is read several times below. An empty input returns
        // before any query runs.
        var list = entities.ToList();
        if (list.Count == 0)
        {
            return;
        }

        // Existence is checked with filters ignored, so deleted rows count as existing and are
        // overwritten rather than inserted again.
        var ids = list.Where(e => e.Id != null).Select(e => e.Id).ToList();
        var existingIds = (await _dbSet.IgnoreQueryFilters().AsNoTracking()
                .Where(e => ids.Contains(e.Id))
                .Select(e => e.Id!.Value)
                .ToListAsync())
            .ToHashSet();

        try
        {
            foreach (var entity in list)
            {
                // Only the row's own values are stored; the graph it may hold stays out.
                var row = (TEntity)_dbContext.Entry(entity).CurrentValues.ToObject();
                var exists = entity.Id is not null && existingIds.Contains(entity.Id.Value);
                // Setting State directly marks every property as modified, so an existing row
                // takes all incoming columns, IsDeleted included.
                _dbContext.Entry(row).State = exists ? EntityState.Modified : EntityState.Added;
                if (!exists && row.Id is not null)
                {
                    existingIds.Add(row.Id.Value);
                }
            }

            // All rows go in one SaveChanges call, so by EF's default a failing row rolls back the
            // whole batch.
            _dbContext.SaveChanges();
        }
        finally
        {
            // Runs in finally, so the copies are detached even when the save throws, and a failed
            // batch does not stay in the shared context.
            _dbContext.ChangeTracker.Clear();
        }
    }

    /// <summary>
    /// Makes the table match the input. It first upserts the given rows, then soft-deletes every
    /// row the query filter still shows whose Id is not among them. The delete is one set-based
    /// update that bypasses the change tracker and SaveChanges. An empty input therefore marks
    /// every visible row deleted.
    /// </summary>
    public virtual async Task SyncAllAsync(IEnumerable<TEntity> entities)
    {
        var list = entities.ToList();
        await SyncManyAsync(list);

        var keptIds = list.Where(e => e.Id != null).Select(e => e.Id).ToList();
        await _dbSet
            .Where(e => !keptIds.Contains(e.Id))
            .ExecuteUpdateAsync(setters => setters.SetProperty(e => e.IsDeleted, true));
    }

    /// <summary>
    /// Used by AddOrUpdateAsync; rows marked deleted count as existing.
    /// </summary>
    protected async Task<bool> ExistsAsync(Guid id)
    {
        return await _dbSet.IgnoreQueryFilters().AsNoTracking().AnyAsync(e => e.Id == id);
    }

    /// <summary>
    /// Saves what is tracked, then stops tracking it, so later reads and writes start clean.
    /// </summary>
    protected async Task SaveAndDetachAsync()
    {
        try
        {
            await _dbContext.SaveChangesAsync();
        }
        finally
        {
            // Runs in finally, so a failed save also leaves the context empty; the exception still
            // reaches the caller.
            _dbContext.ChangeTracker.Clear();
        }
    }

    /// <summary>
    /// pageNumber is 1-based. For example, page 3 with size 20 skips 40 rows and takes the next 20,
    /// and a page past the end returns an empty list. Ordering comes before Skip and Take, and the
    /// Id tie-break keeps page boundaries the same between calls.
    /// </summary>
    protected async Task<List<TEntity>> GetPageAsync(IQueryable<TEntity> query, int pageNumber, int pageSize,
        List<OrderCriterion<TEntity>>? orderCriteria, string[]? includes)
    {
        var entities = await ApplyOrderCriteria(query, orderCriteria ?? DefaultOrder)
            .Skip((pageNumber - 1) * pageSize)
            .Take(pageSize)
            .ToListAsync();

        if (includes is not null)
        {
            await LoadIncludes(entities, includes);
        }

        return entities;
    }

    /// <summary>
    /// With last set, every direction is flipped, Id included, and the first row is taken. The last
    /// row is therefore found without reading the whole set.
    /// </summary>
    protected async Task<TEntity?> GetEdgeAsync(IQueryable<TEntity> query, List<OrderCriterion<TEntity>>? orderCriteria,
        string[]? includes, bool last)
    {
        var ordered = ApplyOrderCriteria(query, orderCriteria ?? DefaultOrder, reverse: last);
        var entity = await ordered.FirstOrDefaultAsync();

        if (entity is not null && includes is not null)
        {
            await LoadIncludes(entity, includes);
        }

        return entity;
    }

    /// <summary>
    /// The row step places after (1) or before (-1) currentId in the order; null at either end
    /// or when currentId is not in the query.
    /// </summary>
    protected async Task<TEntity?> GetNeighbourAsync(IQueryable<TEntity> query, Guid currentId,
        List<OrderCriterion<TEntity>>? orderCriteria, string[]? includes, int step)
    {
        // Reads the Id of every row the query lets through, in order, then steps in memory, so the
        // cost grows with the row count. For example, with ids [A, B, C] and current B, step 1
        // gives index 2, which is C. With current C, step 1 gives 3, which equals Count, so the
        // result is null.
        var orderedIds = await ApplyOrderCriteria(query, orderCriteria ?? DefaultOrder)
            .Select(e => e.Id!.Value)
            .ToListAsync();

        var index = orderedIds.IndexOf(currentId);
        if (index < 0 || index + step < 0 || index + step >= orderedIds.Count)
        {
            return null;
        }

        return await FindByIdAsync(orderedIds[index + step], includes);
    }

    /// <summary>
    /// Keeps rows where any of the search fields contains the text (LIKE, so case follows the
    /// database's collation). A blank search or no search fields leaves the query as it is.
    /// </summary>
    protected IQueryable<TEntity> ApplySearch(IQueryable<TEntity> query, string? search)
    {
        var fields = SearchFields;
        if (string.IsNullOrWhiteSpace(search) || fields is null || fields.Length == 0)
        {
            return query;
        }

        // The trimmed text is wrapped in % on both sides, so " milk " becomes %milk%. Any % or _
        // the caller typed keeps its LIKE meaning.
        var pattern = new ValueHolder<string>($"%{search.Trim()}%");
        // false is the neutral start for an Or chain. With fields A and B, the result is A LIKE p
        // OR B LIKE p.
        var predicate = PredicateBuilder.New<TEntity>(false);
        foreach (var field in fields)
        {
            predicate = predicate.Or(LikePredicate(field, pattern));
        }

        return query.Where(predicate);
    }

    /// <summary>
    /// Orders by the criteria in turn and then by Id, so equal keys keep one fixed order.
    /// reverse flips every direction.
    /// </summary>
    protected IQueryable<TEntity> ApplyOrderCriteria(IQueryable<TEntity> query, IEnumerable<OrderCriterion<TEntity>>? orderCriteria,
        bool reverse = false)
    {
        IOrderedQueryable<TEntity>? ordered = null;

        foreach (var criterion in orderCriteria ?? [])
        {
            // Inequality acts as XOR, so a Descending criterion with reverse true sorts ascending.
            var descending = (criterion.Direction == SortDirection.Descending) != reverse;
            // The first criterion becomes OrderBy and later ones ThenBy. With no criteria, the Id
            // key below becomes the only OrderBy.
            ordered = AppendOrder(ordered ?? query, criterion.Expression, thenBy: ordered is not null, descending);
        }

        // Id sorts ascending normally and descending when reversed, in step with the flipped
        // criteria.
        Expression<Func<TEntity, object?>> byId = e => e.Id;
        return AppendOrder(ordered ?? query, byId, thenBy: ordered is not null, descending: reverse);
    }

    /// <summary>
    /// Loads the include paths (e.g. "Lines.Product") onto an untracked entity.
    /// </summary>
    protected async Task LoadIncludes(TEntity entity, string[] includes, bool includeDeleted = false)
    {
        await EfNoTrackingGraphLoader.LoadAsync(_dbContext, [entity], includes, includeDeleted);
    }

    /// <summary>
    /// Same loader for a list; the single-entity overload wraps its entity in a one-item
    /// collection.
    /// </summary>
    protected async Task LoadIncludes(IReadOnlyCollection<TEntity> entities, string[] includes, bool includeDeleted = false)
    {
        await EfNoTrackingGraphLoader.LoadAsync(_dbContext, entities, includes, includeDeleted);
    }

    /// <summary>
    /// Conditions of a <see cref="CollectionSetFilter{T}"/> on the values that a collection of
    /// each row holds: any of, all of, none of, exactly those, or an empty collection.
    /// </summary>
    protected IQueryable<TEntity> ApplyCollectionSetFilter<TChild, TValue>(IQueryable<TEntity> query,
        CollectionSetFilter<TValue> filter,
        Expression<Func<TEntity, IEnumerable<TChild>?>> collection,
        Expression<Func<TChild, TValue?>> value)
        where TValue : struct
    {
        // Each condition adds its own Where, so the conditions combine with AND. A null condition
        // is skipped, while an empty list still applies; for example, an empty AnyOf keeps no
        // rows.
        if (filter.AnyOf is not null)
        {
            var anyOf = filter.AnyOf.ToList();
            // LinqKit's Invoke and Expand inline the passed expressions so EF can translate the
            // nested Any. A child whose value is null never counts as a match.
            Expression<Func<TEntity, bool>> predicate = p => collection.Invoke(p)!
                .Any(c => value.Invoke(c) != null && anyOf.Contains(value.Invoke(c)!.Value));
            query = query.Where(predicate.Expand());
        }

        if (filter.AllOf is not null)
        {
            // Adds one Any per distinct value, so AllOf {1,2} keeps a row holding {1,2,3} and
            // drops one holding {1,3}.
            query = WhereContainsEach(query, filter.AllOf, collection, value);
        }

        if (filter.NoneOf is not null)
        {
            // NoneOf {1} drops any row holding 1. Rows with an empty collection always pass, and
            // an empty NoneOf keeps every row.
            var noneOf = filter.NoneOf.ToList();
            Expression<Func<TEntity, bool>> predicate = p => !collection.Invoke(p)!
                .Any(c => value.Invoke(c) != null && noneOf.Contains(value.Invoke(c)!.Value));
            query = query.Where(predicate.Expand());
        }

        if (filter.Exactly is not null)
        {
            // Requires each listed value and nothing else. So {1,2} keeps {1,2} and {2,1,1} but
            // drops {1} and {1,2,3}. A child with a null value fails the All. An empty Exactly
            // keeps only rows whose collection is empty.
            var exactly = filter.Exactly.ToList();
            query = WhereContainsEach(query, filter.Exactly, collection, value);
            Expression<Func<TEntity, bool>> predicate = p => collection.Invoke(p)!
                .All(c => value.Invoke(c) != null && exactly.Contains(value.Invoke(c)!.Value));
            query = query.Where(predicate.Expand());
        }

        if (filter.IsEmpty is not null)
        {
            // true keeps rows with no children, false keeps rows with at least one; Any() !=
            // isEmpty encodes both cases.
            var isEmpty = filter.IsEmpty.Value;
            Expression<Func<TEntity, bool>> predicate = p => collection.Invoke(p)!.Any() != isEmpty;
            query = query.Where(predicate.Expand());
        }

        return query;
    }

    /// <summary>
    /// Adds one Where per distinct value, each with its own one-item list, so repeated values add
    /// no extra condition. An empty values leaves the query unchanged.
    /// </summary>
    private static IQueryable<TEntity> WhereContainsEach<TChild, TValue>(IQueryable<TEntity> query, IEnumerable<TValue> values,
        Expression<Func<TEntity, IEnumerable<TChild>?>> collection,
        Expression<Func<TChild, TValue?>> value)
        where TValue : struct
    {
        foreach (var required in values.Distinct())
        {
            var wanted = new List<TValue> { required };
            Expression<Func<TEntity, bool>> predicate = p => collection.Invoke(p)!
                .Any(c => value.Invoke(c) != null && wanted.Contains(value.Invoke(c)!.Value));
            query = query.Where(predicate.Expand());
        }

        return query;
    }

    /// <summary>
    /// Reuses the selector's body and parameter, so e =&gt; e.Code with "X" becomes e =&gt; e.Code
    /// == holder.Value. Both sides have type TValue, as Expression.Equal requires.
    /// </summary>
    private static Expression<Func<TEntity, bool>> EqualsPredicate<TValue>(Expression<Func<TEntity, TValue>> selector, TValue value)
    {
        var holder = new ValueHolder<TValue>(value);
        var right = Expression.Property(Expression.Constant(holder), nameof(ValueHolder<TValue>.Value));
        return Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(selector.Body, right), selector.Parameters);
    }

    /// <summary>
    /// Turns a search field into a LIKE call. The object conversion is removed, a nullable is
    /// unwrapped through .Value, and any non-string member goes through its own ToString(), so a
    /// numeric field is matched against its text.
    /// </summary>
    private static Expression<Func<TEntity, bool>> LikePredicate(Expression<Func<TEntity, object?>> field, ValueHolder<string> pattern)
    {
        var body = StripObjectConvert(field.Body);

        if (Nullable.GetUnderlyingType(body.Type) is not null)
        {
            body = Expression.Property(body, nameof(Nullable<int>.Value));
        }

        if (body.Type != typeof(string))
        {
            body = Expression.Call(body, body.Type.GetMethod(nameof(ToString), Type.EmptyTypes)!);
        }

        // Equivalent to EF.Functions.Like(body, pattern.Value), written as a call to the static
        // extension method.
        var like = Expression.Call(
            typeof(DbFunctionsExtensions),
            nameof(DbFunctionsExtensions.Like),
            Type.EmptyTypes,
            Expression.Constant(EF.Functions),
            body,
            Expression.Property(Expression.Constant(pattern), nameof(ValueHolder<string>.Value)));

        return Expression.Lambda<Func<TEntity, bool>>(like, field.Parameters);
    }

    /// <summary>
    /// Calls Queryable.OrderBy/ThenBy, with or without Descending, by name, using the key's own
    /// type as TKey. A DateTime key is therefore sorted as a DateTime and not through the
    /// object-typed lambda the criterion holds.
    /// </summary>
    private static IOrderedQueryable<TEntity> AppendOrder(IQueryable<TEntity> query, Expression<Func<TEntity, object?>> key,
        bool thenBy, bool descending)
    {
        var body = StripObjectConvert(key.Body);
        var keySelector = Expression.Lambda(body, key.Parameters);
        var method = (thenBy ? "ThenBy" : "OrderBy") + (descending ? "Descending" : "");
        var call = Expression.Call(typeof(Queryable), method, [typeof(TEntity), body.Type], query.Expression,
            Expression.Quote(keySelector));
        return (IOrderedQueryable<TEntity>)query.Provider.CreateQuery<TEntity>(call);
    }

    /// <summary>
    /// Func&lt;TEntity, object?&gt; lambdas wrap value-type members in a Convert to object. This
    /// removes that single node, so e =&gt; (object)e.CreatedAt yields e.CreatedAt. Any other body
    /// is returned unchanged.
    /// </summary>
    private static Expression StripObjectConvert(Expression body)
    {
        return body is UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked } convert
               && convert.Type == typeof(object)
            ? convert.Operand
            : body;
    }

    /// <summary>
    /// Holds a value so that queries send it as a parameter.
    /// </summary>
    private sealed class ValueHolder<T>(T value)
    {
        public T Value { get; } = value;
    }
}

/// <summary>
/// Repository whose reads also take a TFilter, applied through <see cref="ApplyFilters"/>.
/// </summary>
public class DBBaseEntityRepository<TEntity, TFilter> : DBBaseEntityRepository<TEntity>, IBaseEntityRepository<TEntity, TFilter>
    where TEntity : BaseDbEntity
    where TFilter : class, IEntityFilter
{
    public DBBaseEntityRepository(AppDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Narrows the query by the filter; the base keeps every row.
    /// </summary>
    protected virtual IQueryable<TEntity> ApplyFilters(IQueryable<TEntity> query, TFilter? filter)
    {
        // Callers apply search and ordering after this, so an OrderBy added here is superseded
        // wherever ApplyOrderCriteria runs next.
        return query;
    }

    /// <summary>
    /// trackChanges leaves the rows attached to the shared context until the next write clears its
    /// change tracker. Without it the rows are untracked and the graph loader fills the includes.
    /// </summary>
    public virtual async Task<List<TEntity>> GetAllAsync(string? search = null, TFilter? filter = null, string[]? includes = null,
        bool includeDeleted = false, bool trackChanges = false)
    {
        IQueryable<TEntity> query = trackChanges ? _dbSet : _dbSet.AsNoTracking();
        // The filter comes first and the search second. IgnoreQueryFilters, added after both,
        // still lifts the global filters, because it applies to the whole query.
        query = ApplySearch(ApplyFilters(query, filter), search);

        if (includeDeleted)
        {
            query = query.IgnoreQueryFilters();
        }

        if (trackChanges && includes is not null)
        {
            // Tracked rows get their includes from the query itself.
            foreach (var include in includes)
            {
                query = query.Include(include);
            }
        }

        // Only DefaultOrder is used here, then Id; callers cannot pass their own order to this
        // method.
        var entities = await ApplyOrderCriteria(query, DefaultOrder).ToListAsync();

        if (!trackChanges && includes is not null)
        {
            await LoadIncludes(entities, includes, includeDeleted);
        }

        return entities;
    }

    public virtual async Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, TFilter? filter = null, string[]? includes = null,
        bool includeDeleted = false)
    {
        // The filter is applied before the inclusive UpdatedAt bound; the result is unordered, as
        // in the base version.
        var query = ApplyFilters(_dbSet.AsNoTracking(), filter).Where(e => e.UpdatedAt >= dateTime);

        if (includeDeleted)
        {
            query = query.IgnoreQueryFilters();
        }

        var entities = await query.ToListAsync();

        if (includes is not null)
        {
            await LoadIncludes(entities, includes, includeDeleted);
        }

        return entities;
    }

    /// <summary>
    /// Null when the filter leaves no rows, through the same nullable cast as the base version.
    /// </summary>
    public virtual async Task<DateTime?> GetLastUpdatedAtAsync(TFilter? filter = null, bool includeDeleted = false)
    {
        var query = ApplyFilters(_dbSet.AsNoTracking(), filter);

        if (includeDeleted)
        {
            query = query.IgnoreQueryFilters();
        }

        return await query.MaxAsync(e => (DateTime?)e.UpdatedAt);
    }

    /// <summary>
    /// Counts with the same filter and search as GetPaginatedAsync, so totals and pages agree.
    /// </summary>
    public virtual async Task<int> GetCountAsync(string? search = null, TFilter? filter = null)
    {
        return await ApplySearch(ApplyFilters(_dbSet.AsNoTracking(), filter), search).CountAsync();
    }

    public virtual async Task<List<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TFilter? filter = null,
        List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        // The filter narrows first, then the search; the order is the caller's or DefaultOrder,
        // then Id.
        var query = ApplySearch(ApplyFilters(_dbSet.AsNoTracking(), filter), search);
        return await GetPageAsync(query, pageNumber, pageSize, orderCriteria, includes);
    }

    /// <summary>
    /// First and last are taken within the filtered rows, so the ends move with the filter.
    /// </summary>
    public virtual async Task<TEntity?> GetFirstAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null,
        string[]? includes = null)
    {
        return await GetEdgeAsync(ApplyFilters(_dbSet.AsNoTracking(), filter), orderCriteria, includes, last: false);
    }

    public virtual async Task<TEntity?> GetLastAsync(TFilter? filter = null, List<OrderCriterion<TEntity>>? orderCriteria = null,
        string[]? includes = null)
    {
        return await GetEdgeAsync(ApplyFilters(_dbSet.AsNoTracking(), filter), orderCriteria, includes, last: true);
    }

    /// <summary>
    /// The neighbour is looked up only among the filtered rows. When the filter excludes currentId,
    /// the result is null.
    /// </summary>
    public virtual async Task<TEntity?> GetNextAsync(Guid currentId, TFilter? filter = null,
        List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetNeighbourAsync(ApplyFilters(_dbSet.AsNoTracking(), filter), currentId, orderCriteria, includes, step: 1);
    }

    public virtual async Task<TEntity?> GetPreviousAsync(Guid currentId, TFilter? filter = null,
        List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
    {
        return await GetNeighbourAsync(ApplyFilters(_dbSet.AsNoTracking(), filter), currentId, orderCriteria, includes, step: -1);
    }
}
