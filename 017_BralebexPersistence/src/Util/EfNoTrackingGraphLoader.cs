/*
 * Loads related data for caller-supplied, detached root objects by turning dotted include paths
 * into a tree and walking it level by level. Each navigation gets one filtered no-tracking query
 * per batch of keys, and the results are written straight into navigation properties. LoadAsync
 * builds the tree and a per-call GraphLoadState, then merges roots that share a key. It hands off
 * to LoadNodeAsync, which resolves each child name to an EF navigation and recurses through
 * LoadResolvedChildAsync into either the principal-to-dependent or the dependent-to-principal
 * loader. All loaders share the state's identity maps, so rows with equal primary keys end up as
 * one instance. They also record which owners already had a navigation filled, so a second include
 * path reaching the same owner skips the query. Queries are built at runtime as expression trees
 * over Set<T>, Where and Contains, and the compiled delegates are cached in static dictionaries
 * keyed by CLR type, property or navigation.
 */
using System.Buffers;
using System.Collections;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Bralebex.Persistence.Util;

/// <summary>
/// EF Core no-tracking graph loader optimized for high-cardinality domain graphs.
///
/// This implementation hydrates directly through DbSet&lt;T&gt; query results and walks
/// the include tree node by node:
///
///   - one base query per entity type per include segment and key batch
///   - FK batching per distinct relationship value set
///   - canonical per-root-type identity map for shared references
///   - direct collection/reference fix-up without tracking artifacts
///
/// The loaded entities are intentionally NOT tracked.
///
/// Runtime invariants worth knowing:
///   - One loader invocation owns its own mutable graph-load state. Static caches hold
///     only query-shaping metadata and reflected delegates, never entities or contexts.
///   - Canonicalization is per root CLR type and spans all include segments in that load.
///     The same loaded primary-key instance is assigned to every relationship that shares
///     it, so top-level canonicalization and relationship fix-up form one identity graph.
///   - Batching bounds the IN-list size to InClauseBatchSize (2,000 by default).
/// </summary>
public static class EfNoTrackingGraphLoader
{
    /// <summary>
    /// Mutable state for one LoadAsync call; it is created there and emptied in its finally block.
    /// The batch size and the FixupInverseNavigations flag are copied in once at construction, so
    /// changing the static properties while a load is running does not affect that load.
    /// </summary>
    private sealed class GraphLoadState(
        int batchSize,
        bool fixupInverseNavigations,
        bool includeDeleted)
    {
        /// <summary>
        /// Keyed by the RootEntityType that GetIdentityMap reads from each type's EntityTypeInfo,
        /// so every entity type reporting the same root canonicalizes into one shared map for the
        /// whole load.
        /// </summary>
        internal readonly Dictionary<IEntityType, IdentityMap> IdentityMaps = new();

        /// <summary>
        /// For each navigation, the owner instances whose navigation was filled during this load.
        /// Owners are compared by reference, so two distinct objects with equal keys or equal
        /// Equals results are tracked separately. ConnectInverse and the Disconnect helpers add and
        /// remove owners here as they rewrite relationships.
        /// </summary>
        internal readonly Dictionary<INavigationBase, HashSet<object>> EntityNavStates =
            new(ReferenceEqualityComparer.Instance);

        internal int BatchSize { get; } = batchSize;

        internal bool FixupInverseNavigations { get; } = fixupInverseNavigations;

        internal bool IncludeDeleted { get; } = includeDeleted;

        /// <summary>
        /// Drops the references to every loaded entity once the load ends. It runs from a finally
        /// block, so it also runs when a query throws or the load is cancelled.
        /// </summary>
        internal void Clear()
        {
            IdentityMaps.Clear();
            EntityNavStates.Clear();
        }
    }

    /// <summary>
    /// One segment of the include tree. The root node has an empty name, and each child is keyed by
    /// its segment text using ordinal comparison, so "Lines" and "lines" become separate nodes.
    /// </summary>
    private sealed class IncludeNode
    {
        public required string Name { get; init; }
        public Dictionary<string, IncludeNode> Children { get; } =
            new(StringComparer.Ordinal);

        /// <summary>
        /// Merges all paths into one tree so shared prefixes are visited once. For example,
        /// "Orders.Lines" and "Orders.Customer" produce a single Orders node with two children.
        /// Blank, leading, repeated and trailing dots are tolerated: "Orders. .Lines" and
        /// ".Orders..Lines" both yield Orders then Lines.
        /// </summary>
        public static IncludeNode Build(IEnumerable<string> includePaths)
        {
            IncludeNode root = new() { Name = string.Empty };

            foreach (string path in includePaths)
            {
                // A null or whitespace-only path adds nothing and is not an error.
                if (string.IsNullOrWhiteSpace(path))
                    continue;

                ReadOnlySpan<char> remaining = path.AsSpan();
                IncludeNode current = root;

                while (remaining.Length > 0)
                {
                    // Skipping every leading dot before reading a segment means that consecutive
                    // dots never produce an empty segment name.
                    while (remaining.Length > 0 && remaining[0] == '.')
                        remaining = remaining[1..];
                    // A path that ends in dots finishes here once the dots have been consumed.
                    if (remaining.Length == 0)
                        break;

                    int separator = remaining.IndexOf('.');
                    int segmentLength = separator >= 0 ? separator : remaining.Length;
                    // Whitespace around a segment is removed, so " Orders " resolves to the
                    // navigation Orders. A segment that is only whitespace becomes empty and is
                    // skipped without changing the current node.
                    ReadOnlySpan<char> segment = remaining[..segmentLength].Trim();
                    if (segment.Length > 0)
                    {
                        string name = segment.ToString();
                        // A single hash lookup either finds the existing child or reserves its
                        // slot. That slot is filled below when the name is new, so repeated
                        // prefixes reuse one node.
                        ref IncludeNode? child = ref CollectionsMarshal
                            .GetValueRefOrAddDefault(current.Children, name, out bool exists);
                        if (!exists)
                            child = new IncludeNode { Name = name };
                        current = child!;
                    }

                    if (separator < 0)
                        break;

                    // Moves past the segment and its dot. The next iteration strips any further
                    // dots.
                    remaining = remaining[(segmentLength + 1)..];
                }
            }

            return root;
        }
    }

    /// <summary>
    /// Pairs an include node with the navigation resolved for it, so LoadNodeAsync resolves each
    /// name once and can then make two passes (collections first, then references).
    /// </summary>
    private readonly record struct ResolvedChild(
        IncludeNode Node,
        INavigation Navigation);

    private static int _inClauseBatchSize = 2000;

    /// <summary>
    /// Stored in the setter caches when no setter can be built, so a failed lookup is cached as
    /// well. GetNavigationSetterOrThrow and TryGetSetter compare against it by reference and turn
    /// it into an exception or a null before any caller could invoke it.
    /// </summary>
    private static readonly Action<object, object?> MissingSetterSentinel = static (_, _) => { };

    /// <summary>
    /// Caps the starting capacity of sets and lists that are sized from input counts. For example,
    /// 10,000 dependents start a distinct-key set at 256 slots and let it grow only as far as the
    /// distinct values need.
    /// </summary>
    private const int DistinctKeyInitialCapacity = 256;
    /// <summary>
    /// Shared empty result returned whenever there is nothing to traverse. Callers test its Count
    /// rather than its reference.
    /// </summary>
    private static readonly object[] EmptyObjects = [];
    /// <summary>
    /// These tables are keyed by EF model objects, so cached per-type info and navigation lookups
    /// live only as long as the model instance that owns them.
    /// </summary>
    private static readonly ConditionalWeakTable<IEntityType, EntityTypeInfo> EntityTypeInfos = new();
    private static readonly ConditionalWeakTable<IEntityType, NavigationLookup> NavigationLookups = new();
    private static readonly ConcurrentDictionary<IProperty, IEqualityComparer<object?>> PropertyComparers = new();
    /// <summary>
    /// CollectionAdapterKey pairs the runtime collection type with the navigation's element type,
    /// so the same collection class used for different targets gets separate adapters and readers.
    /// </summary>
    private static readonly ConcurrentDictionary<CollectionAdapterKey, CollectionAdapter> CollectionAdapters = new();
    private static readonly ConcurrentDictionary<CollectionAdapterKey, Action<object, List<object>>> CollectionReaders = new();
    private static readonly ConcurrentDictionary<MemberInfo, Func<object, object?>> MemberGetters = new();
    private static readonly ConcurrentDictionary<MemberInfo, Action<object, object?>> MemberSetters = new();
    private static readonly ConcurrentDictionary<INavigationBase, Action<object, object?>> NavigationSetters = new();
    private static readonly ConcurrentDictionary<INavigationBase, IClrCollectionAccessor> NavigationCollectionAccessors = new();
    private static readonly ConcurrentDictionary<MemberLookupKey, MemberInfo> PublicMemberLookups = new();
    private static readonly ConcurrentDictionary<Type, Func<Array, object>> ArrayHolderFactories = new();
    private static readonly ConcurrentDictionary<Type, FieldInfo> ArrayHolderValueFields = new();
    private static readonly ConcurrentDictionary<Type, Func<object, object>> ScalarHolderFactories = new();
    private static readonly ConcurrentDictionary<Type, FieldInfo> ScalarHolderValueFields = new();
    private static readonly ConcurrentDictionary<Type, Func<List<object>, int, int, Array>> TypedArrayFactories = new();
    private static readonly ConcurrentDictionary<Type, MethodInfo> EnumerableContainsMethods = new();
    /// <summary>
    /// These generic helpers are found once by name and are later closed over a concrete element
    /// type with MakeGenericMethod to build typed delegates.
    /// </summary>
    private static readonly MethodInfo AppendListCollectionCoreMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(AppendListCollectionCore), BindingFlags.NonPublic | BindingFlags.Static)!;
    private static readonly MethodInfo AppendHashSetCollectionCoreMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(AppendHashSetCollectionCore), BindingFlags.NonPublic | BindingFlags.Static)!;
    private static readonly MethodInfo AppendGenericCollectionCoreMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(AppendGenericCollectionCore), BindingFlags.NonPublic | BindingFlags.Static)!;
    /// <summary>
    /// Selects the parameterless generic Set&lt;T&gt;() that returns DbSet&lt;T&gt;. The
    /// parameter-count filter excludes the overload that takes a name for shared-type entities.
    /// </summary>
    private static readonly MethodInfo DbContextSetGeneric0 = typeof(DbContext).GetMethods(BindingFlags.Instance | BindingFlags.Public)
        .Where(m => m.Name == nameof(DbContext.Set))
        .Where(m => m.IsGenericMethodDefinition)
        .Where(m => m.GetGenericArguments().Length == 1)
        .Where(m => m.GetParameters().Length == 0)
        .Where(m => m.ReturnType.IsGenericType && m.ReturnType.GetGenericTypeDefinition() == typeof(DbSet<>))
        .First();
    /// <summary>
    /// Per-CLR-type caches of compiled or bound delegates. With them, reflection and
    /// MakeGenericMethod run once per type rather than once per query.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, Func<DbContext, IQueryable>> SetFactories = new();
    private static readonly ConcurrentDictionary<Type, Func<IQueryable, IQueryable>> QueryDecorators = new();
    private static readonly ConcurrentDictionary<Type, Func<IQueryable, IQueryable>> IncludeDeletedQueryDecorators = new();
    private static readonly ConcurrentDictionary<Type, Func<IQueryable, LambdaExpression, IQueryable>> WhereFactories = new();
    private static readonly ConcurrentDictionary<Type, Func<IQueryable, CancellationToken, Task<IReadOnlyList<object>>>> ToObjectListFactories = new();
    private static readonly MethodInfo DecorateQueryCoreMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(DecorateQueryCore), BindingFlags.NonPublic | BindingFlags.Static)!;
    private static readonly MethodInfo DecorateIncludeDeletedCoreMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(DecorateIncludeDeletedCore), BindingFlags.NonPublic | BindingFlags.Static)!;
    private static readonly MethodInfo ToObjectListCoreMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(ToObjectListCore), BindingFlags.NonPublic | BindingFlags.Static)!;
    private static readonly MethodInfo CreateTypedArrayCoreMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(CreateTypedArrayCore), BindingFlags.NonPublic | BindingFlags.Static)!;
    private static readonly MethodInfo CreateScalarHolderCoreMethod =
        typeof(EfNoTrackingGraphLoader).GetMethod(nameof(CreateScalarHolderCore), BindingFlags.NonPublic | BindingFlags.Static)!;
    /// <summary>
    /// The two-argument Enumerable.Contains&lt;T&gt;(source, value), chosen instead of the overload
    /// that also takes an IEqualityComparer. ApplyContains calls it on a key array, which EF Core
    /// translates into an IN list.
    /// </summary>
    private static readonly MethodInfo EnumerableContains2 = typeof(Enumerable).GetMethods(BindingFlags.Public | BindingFlags.Static)
        .Where(m => m.Name == nameof(Enumerable.Contains))
        .Where(m => m.IsGenericMethodDefinition)
        .Where(m => m.GetParameters().Length == 2)
        .First();
    /// <summary>
    /// Picks Queryable.Where&lt;T&gt;(IQueryable&lt;T&gt;, Expression&lt;Func&lt;T, bool&gt;&gt;).
    /// Requiring a two-argument Func whose last argument is bool rules out the indexed overload,
    /// whose predicate is Func&lt;T, int, bool&gt;.
    /// </summary>
    private static readonly MethodInfo QueryableWhere = typeof(Queryable).GetMethods(BindingFlags.Public | BindingFlags.Static)
        .Where(m => m.Name == nameof(Queryable.Where))
        .Where(m => m.IsGenericMethodDefinition)
        .Where(m =>
        {
            ParameterInfo[] parameters = m.GetParameters();
            if (parameters.Length != 2)
                return false;

            Type sourceType = parameters[0].ParameterType;
            if (!sourceType.IsGenericType || sourceType.GetGenericTypeDefinition() != typeof(IQueryable<>))
                return false;

            Type predicateType = parameters[1].ParameterType;
            if (!predicateType.IsGenericType ||
                predicateType.GetGenericTypeDefinition() != typeof(Expression<>))
            {
                return false;
            }

            Type funcType = predicateType.GetGenericArguments()[0];
            if (!funcType.IsGenericType ||
                funcType.GetGenericTypeDefinition() != typeof(Func<,>))
            {
                return false;
            }

            Type[] funcArguments = funcType.GetGenericArguments();
            return funcArguments[1] == typeof(bool);
        })
        .First();

    /// <summary>
    /// Process-wide maximum number of keys in one IN list, read once at the start of each
    /// LoadAsync. For example, with 2,000 and 4,500 keys to query, a navigation issues three
    /// queries of 2,000, 2,000 and 500 keys. Volatile access lets other threads see a new value; a
    /// value of zero or below is rejected.
    /// </summary>
    public static int InClauseBatchSize
    {
        get => Volatile.Read(ref _inClauseBatchSize);
        set
        {
            if (value <= 0)
                throw new ArgumentOutOfRangeException(nameof(InClauseBatchSize), value, "Batch size must be greater than zero.");
            Volatile.Write(ref _inClauseBatchSize, value);
        }
    }

    private static bool _fixupInverseNavigations;

    /// <summary>
    /// Process-wide switch that defaults to false. When it is on, assigning a navigation also
    /// updates the opposite navigation of the same relationship, and the loaded marks are adjusted
    /// for any entity whose navigation that changes.
    /// </summary>
    public static bool FixupInverseNavigations
    {
        get => Volatile.Read(ref _fixupInverseNavigations);
        set => Volatile.Write(ref _fixupInverseNavigations, value);
    }

    /// <summary>
    /// Returns a new list with one entry per input root, in input order. Each entry is the
    /// canonical instance for that root's key. When two roots share a primary key, both positions
    /// hold the first of them, and that instance is loaded only once. Roots whose type is not in
    /// the EF model take the DTO path and come back as the caller's own instances.
    /// </summary>
    public static async Task<IReadOnlyList<TEntity>> LoadAsync<TEntity>(
        DbContext db,
        IReadOnlyCollection<TEntity> roots,
        IEnumerable<string> includePaths,
        bool includeDeleted = false,
        CancellationToken ct = default)
        where TEntity : class
    {
        ArgumentNullException.ThrowIfNull(db);
        ArgumentNullException.ThrowIfNull(roots);
        ArgumentNullException.ThrowIfNull(includePaths);

        // Empty input returns immediately, before the include paths are parsed or the model is
        // consulted.
        if (roots.Count == 0)
            return [];

        IncludeNode tree = IncludeNode.Build(includePaths);
        // With no usable include segment the context is never touched: roots are only checked for
        // nulls and copied, and no tracking check or canonicalization runs.
        if (tree.Children.Count == 0)
        {
            foreach (TEntity root in roots)
            {
                if (root is null)
                    throw new ArgumentException("Root collections cannot contain null elements.", nameof(roots));
            }
            return CopyRoots(roots);
        }

        // Cancellation is checked once before any state is built; the loaders check it again
        // before every query.
        ct.ThrowIfCancellationRequested();
        int batchSize = InClauseBatchSize;
        bool fixupInverseNavigations = FixupInverseNavigations;
        GraphLoadState state = new(batchSize, fixupInverseNavigations, includeDeleted);
        try
        {
            // A CLR type that is not in the model is treated as a DTO. Its top-level includes are
            // matched to public members by name, and only the levels below them go through the
            // entity path.
            IEntityType? rootType = db.Model.FindEntityType(typeof(TEntity));
            if (rootType is null)
            {
                List<TEntity> dtoRoots = new(roots.Count);
                foreach (TEntity root in roots)
                {
                    if (root is null)
                        throw new ArgumentException("Root collections cannot contain null elements.", nameof(roots));
                    dtoRoots.Add(root);
                }

                // DTO roots are neither canonicalized nor checked for tracking, so duplicates are
                // kept and the caller's own list elements are returned.
                IReadOnlyList<object> rootObjects = dtoRoots;
                await LoadDtoRootAsync(
                        db,
                        rootObjects,
                        typeof(TEntity),
                        tree,
                        state,
                        ct)
                    .ConfigureAwait(false);
                return dtoRoots;
            }

            // Only types with a primary key get the Detached check below. Keyless types also get
            // no identity map, so their canonicalization passes instances through unchanged.
            bool isPersistedRootType = rootType.FindPrimaryKey() is not null;
            CanonicalizationContext rootCanonicalization = CreateCanonicalizationContext(rootType, state);
            IdentityMap? rootIdentityMap = rootCanonicalization.IdentityMap;

            // Roots are supplied by the caller and have the exact count known
            // up front. Reserve identity-map buckets before the canonicalizing
            // copy so root insertion reaches the batch load without incremental
            // doubling.
            rootIdentityMap?.Entities.EnsureCapacity(roots.Count);

            // canonicalRoots is what the caller gets back, so it keeps one slot per input root
            // even when several slots end up holding the same instance.
            List<TEntity> canonicalRoots = new(roots.Count);
            // Without an identity map, repeated root instances are detected by reference.
            HashSet<object>? rootReferences =
                rootIdentityMap is null && roots.Count > 1
                    ? new HashSet<object>(
                        Math.Min(
                            roots.Count,
                            DistinctKeyInitialCapacity),
                        ReferenceEqualityComparer.Instance)
                    : null;
            // Set when the traversal list must be thinned to distinct instances before loading, so
            // one parent is not processed twice.
            bool hasDuplicateReferenceRoot = false;

            foreach (TEntity root in roots)
            {
                if (root is null)
                    throw new ArgumentException("Root collections cannot contain null elements.", nameof(roots));
                if (isPersistedRootType)
                {
                    // Any state other than Detached (Added, Unchanged, Modified or Deleted) throws
                    // before any query for this call has run. Roots earlier in the loop have only
                    // been canonicalized at that point.
                    EntityState rootState = db.Entry(root).State;
                    if (rootState != EntityState.Detached)
                    {
                        throw new InvalidOperationException(
                            $"{nameof(EfNoTrackingGraphLoader)} requires detached/no-tracking roots, but '{typeof(TEntity).Name}' " +
                            $"is tracked by the supplied DbContext with state '{rootState}'.");
                    }
                }

                // For example, roots A(Id=1), B(Id=1), C(Id=2) become A, A, C, because B's key is
                // already mapped to A. The identity map then holds two entries for three roots.
                TEntity canonicalRoot = (TEntity)Canonicalize(root, rootCanonicalization)!;
                canonicalRoots.Add(canonicalRoot);

                // The reference set exists only for keyless root types with more than one root.
                // There, the same object passed twice is the only repeat that can be detected.
                if (rootReferences is not null &&
                    !rootReferences.Add(canonicalRoot))
                {
                    hasDuplicateReferenceRoot = true;
                }
            }

            // With an identity map, fewer map entries than roots means two roots shared a key. In
            // the A, A, C example, 2 != 3 marks a duplicate. The map is new for this call, so only
            // roots are in it at this point.
            if (rootIdentityMap is not null &&
                rootIdentityMap.Entities.Count != canonicalRoots.Count)
            {
                hasDuplicateReferenceRoot = true;
            }

            IReadOnlyList<object> canonicalRootObjects = canonicalRoots;
            // Deduplication affects only the list handed to the traversal; the returned list keeps
            // every position.
            if (hasDuplicateReferenceRoot)
                canonicalRootObjects = DeduplicateCanonicalReferences(canonicalRootObjects);

            await LoadNodeAsync(
                    db,
                    canonicalRootObjects,
                    rootType,
                    tree,
                    state,
                    ct)
                .ConfigureAwait(false);

            return canonicalRoots;
        }
        finally
        {
            // Runs on success, failure and cancellation, so no identity map outlives the call.
            state.Clear();
        }
    }

    /// <summary>
    /// Loads every child navigation of one include node for all parents of that level, then
    /// recurses into the grandchildren. Parents are canonical instances, and ResolveChildren throws
    /// for an unknown or unsupported name before any child of this level is queried.
    /// </summary>
    private static async Task LoadNodeAsync(
        DbContext db,
        IReadOnlyList<object> parents,
        IEntityType parentType,
        IncludeNode node,
        GraphLoadState state,
        CancellationToken ct)
    {
        if (parents.Count == 0 || node.Children.Count == 0)
            return;

        List<ResolvedChild> resolvedChildren = ResolveChildren(parentType, node);

        // Collection navigations of a node load before its reference
        // navigations, so references can reuse entities already in the
        // identity map.
        for (int i = 0; i < resolvedChildren.Count; i++)
        {
            // Collection children run first, one after another. Each awaited load finishes before
            // the next navigation starts, so every query of this load runs on the one DbContext in
            // turn.
            ResolvedChild child = resolvedChildren[i];
            if (child.Navigation.IsCollection)
                await LoadResolvedChildAsync(db, parents, parentType, child, state, ct)
                    .ConfigureAwait(false);
        }

        for (int i = 0; i < resolvedChildren.Count; i++)
        {
            ResolvedChild child = resolvedChildren[i];
            if (!child.Navigation.IsCollection)
                await LoadResolvedChildAsync(db, parents, parentType, child, state, ct)
                    .ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Loads one navigation for all parents and continues down the tree with the related entities.
    /// If two include paths reach the same owners — for example roots that are orders, with
    /// includes "Customer" and "Lines.Order.Customer" — the second visit finds the canonical orders
    /// already marked for Customer and skips the query, but still walks into their current
    /// customers.
    /// </summary>
    private static async Task LoadResolvedChildAsync(
        DbContext db,
        IReadOnlyList<object> parents,
        IEntityType parentType,
        ResolvedChild childInfo,
        GraphLoadState state,
        CancellationToken ct)
    {
        ct.ThrowIfCancellationRequested();

        IncludeNode child = childInfo.Node;
        INavigation nav = childInfo.Navigation;
        // Related values are gathered for traversal only when the include tree continues below
        // this navigation; otherwise each loader returns the empty result.
        bool hasDescendants = child.Children.Count != 0;

        // Parents whose navigation was already loaded during this load skip
        // the query; their current navigation values still feed the traversal.
        IReadOnlyList<object>? needRelationLoad = parents;
        List<object>? existingTraversalValues = null;
        HashSet<object>? loadedOwners = null;

        // TryGetValue succeeds only after an earlier visit in this load recorded owners for this
        // navigation. An empty set behaves like no set, so every parent is loaded.
        if (state.EntityNavStates.TryGetValue(nav, out loadedOwners) && loadedOwners.Count != 0)
        {
            List<object>? unloaded = null;
            IClrPropertyGetter? navGetter = null;

            for (int i = 0; i < parents.Count; i++)
            {
                object parent = parents[i];
                // An owner already loaded for this navigation is not queried again. When
                // descendants follow, its current reference, or the items of its collection, are
                // read so the traversal still reaches them.
                if (loadedOwners.Contains(parent))
                {
                    if (hasDescendants)
                    {
                        // A collection value can hold any number of items, so no capacity is
                        // guessed. A reference contributes at most one value per parent, capped at
                        // 256 to start.
                        existingTraversalValues ??= new List<object>(
                            nav.IsCollection
                                ? 0
                                : Math.Min(parents.Count, DistinctKeyInitialCapacity));
                        navGetter ??= nav.GetGetter();
                        CollectExistingNavValues(
                            parent,
                            nav,
                            navGetter,
                            existingTraversalValues);
                    }
                }
                else
                {
                    // Reserve room for the remaining parents, capped by the
                    // whole parent set.
                    unloaded ??= new List<object>(
                        Math.Min(
                            parents.Count,
                            Math.Max(16, parents.Count - i)));
                    unloaded.Add(parent);
                }
            }

            // When every parent was already loaded, this becomes null and the query below is
            // skipped entirely.
            needRelationLoad = unloaded;
        }

        IReadOnlyList<object> loadedNavValues = EmptyObjects;
        if (needRelationLoad is { Count: > 0 })
        {
            // hasDescendants is passed as collectRelated, so the loader builds its list of related
            // entities only when there is a next level to visit.
            loadedNavValues = await LoadNavigationBatchAsync(
                    db, needRelationLoad, parentType, nav, state, hasDescendants, ct)
                .ConfigureAwait(false);

            // Remember which parents have this navigation loaded.
            loadedOwners ??= GetOrCreateEntityNavStateSet(state, nav, needRelationLoad.Count);
            // Owners are marked after their navigation has been assigned. A later include of the
            // same navigation on these instances, in this same load, reuses the current value
            // instead of querying.
            loadedOwners.EnsureCapacity(loadedOwners.Count + needRelationLoad.Count);
            for (int i = 0; i < needRelationLoad.Count; i++)
                loadedOwners.Add(needRelationLoad[i]);
        }

        // A leaf segment ends here once its navigation is assigned.
        if (!hasDescendants)
            return;

        // Combines the values already present with the newly loaded ones. For example, parent P1
        // already had customer C1, and P2 just loaded C2, so the next level visits C1 then C2.
        // When only one side has values, that list is used without copying.
        IReadOnlyList<object>? traversalValues;
        if (existingTraversalValues is null || existingTraversalValues.Count == 0)
            traversalValues = loadedNavValues.Count == 0 ? null : loadedNavValues;
        else if (loadedNavValues.Count == 0)
            traversalValues = existingTraversalValues;
        else
        {
            existingTraversalValues.EnsureCapacity(
                existingTraversalValues.Count + loadedNavValues.Count);
            for (int i = 0; i < loadedNavValues.Count; i++)
                existingTraversalValues.Add(loadedNavValues[i]);
            traversalValues = existingTraversalValues;
        }

        if (traversalValues is not { Count: > 0 })
            return;

        // Non-unique dependent-side references can repeat the same principal
        // once already loaded values are merged in; remove such repeats by
        // reference before descending.
        IReadOnlyList<object> descendantParents =
            nav.IsOnDependent &&
            !nav.ForeignKey.IsUnique &&
            existingTraversalValues is { Count: > 0 }
                ? DeduplicateCanonicalReferences(traversalValues!)
                : traversalValues!;

        // Related entities become the parents of the next level, which is resolved against the
        // navigation's target entity type.
        await LoadNodeAsync(
                db,
                descendantParents,
                nav.TargetEntityType,
                child,
                state,
                ct)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Keeps the enumeration order of the node's children; collection-before-reference ordering is
    /// applied later by LoadNodeAsync.
    /// </summary>
    private static List<ResolvedChild> ResolveChildren(
        IEntityType parentType,
        IncludeNode node)
    {
        List<ResolvedChild> children = new(node.Children.Count);
        foreach (IncludeNode child in node.Children.Values)
            children.Add(new ResolvedChild(child, ResolveNavigation(parentType, child.Name)));
        return children;
    }

    /// <summary>
    /// Resolves a segment name to a navigation on the parent type, caching every name found, skip
    /// navigations included. Skip navigations are rejected with NotSupportedException, whether they
    /// come from the cache or from a fresh lookup. A name that is not in the model throws
    /// InvalidOperationException and is not cached.
    /// </summary>
    private static INavigation ResolveNavigation(
        IEntityType parentType,
        string navName)
    {
        NavigationLookup lookup = NavigationLookups.GetValue(
            parentType,
            static _ => new NavigationLookup());
        if (lookup.ByName.TryGetValue(navName, out INavigationBase? cachedNavigation))
        {
            if (cachedNavigation is ISkipNavigation)
            {
                throw new NotSupportedException(
                    $"Skip navigation '{parentType.ClrType.Name}.{navName}' is not supported by this optimized loader.");
            }

            return (INavigation)cachedNavigation;
        }

        INavigationBase? nav = parentType.FindNavigation(navName)
            ?? (INavigationBase?)parentType.FindSkipNavigation(navName)
            ?? throw new InvalidOperationException(
                $"Navigation '{parentType.ClrType.Name}.{navName}' was not found in the EF model.");

        // The name is cached before the skip-navigation check, so a repeated request for the same
        // skip navigation is rejected straight from the cache.
        lookup.ByName.TryAdd(navName, nav);

        if (nav is ISkipNavigation)
        {
            throw new NotSupportedException(
                $"Skip navigation '{parentType.ClrType.Name}.{navName}' is not supported by this optimized loader.");
        }

        return (INavigation)nav;
    }

    /// <summary>
    /// Rejects relationships this loader cannot query, then picks the direction. Owned target types
    /// are rejected because they are not queried through Set&lt;T&gt;(). Relationships are limited
    /// to a single-column foreign key and a single-column principal key, because each query filters
    /// on one column.
    /// </summary>
    private static Task<IReadOnlyList<object>> LoadNavigationBatchAsync(
        DbContext db,
        IReadOnlyList<object> parents,
        IEntityType parentType,
        INavigation nav,
        GraphLoadState state,
        bool collectRelated,
        CancellationToken ct)
    {
        IEntityType targetType = nav.TargetEntityType;
        if (targetType.FindOwnership() is not null)
        {
            throw new NotSupportedException(
                $"Owned navigation '{parentType.ClrType.Name}.{nav.Name}' cannot be loaded through DbContext.Set<T>(). " +
                "Load owned data with its owner or add an owner-aware strategy.");
        }

        IForeignKey fk = nav.ForeignKey;
        if (fk.Properties.Count != 1 || fk.PrincipalKey.Properties.Count != 1)
        {
            throw new NotSupportedException(
                $"Composite FK/principal-key relationships are not supported by the optimized path for '{parentType.ClrType.Name}.{nav.Name}'.");
        }

        // A navigation on the dependent side points at its principal, as with Order.Customer; the
        // other branch covers principal-side collections and one-to-one references, as with
        // Customer.Orders.
        return nav.IsOnDependent
            ? LoadDependentToPrincipalAsync(db, parents, parentType, nav, state, collectRelated, ct)
            : LoadPrincipalToDependentAsync(db, parents, parentType, nav, state, collectRelated, ct);
    }

    /// <summary>
    /// Reads the principal key of every parent and queries dependents whose foreign key matches one
    /// of them. The rows are grouped by foreign-key value and assigned back by key, so each
    /// principal receives exactly the dependents that reference it, or an empty collection or null
    /// when none do. When descendants follow, it returns every canonical dependent it assigned.
    /// </summary>
    private static async Task<IReadOnlyList<object>> LoadPrincipalToDependentAsync(
        DbContext db,
        IReadOnlyList<object> principals,
        IEntityType principalType,
        INavigation nav,
        GraphLoadState state,
        bool collectRelated,
        CancellationToken ct)
    {
        IForeignKey fk = nav.ForeignKey;
        IProperty principalKeyProp = fk.PrincipalKey.Properties[0];
        IProperty dependentFkProp = fk.Properties[0];
        // Throws for a shadow principal key, because a detached principal has no CLR member to
        // read the key from.
        IClrPropertyGetter keyGetter = GetScalarGetterOrThrow(principalType, principalKeyProp);

        // Reference navigations without inverse fix-up are written through
        // one cached setter.
        Action<object, object?>? directReferenceSetter =
            !nav.IsCollection && (!state.FixupInverseNavigations || nav.Inverse is null)
                ? GetNavigationSetterOrThrow(nav)
                : null;

        IEntityType dependentType = nav.TargetEntityType;
        Type dependentClr = dependentType.ClrType;
        // Nullable wrappers are stripped before comparing, so an int? foreign key against an int
        // key needs no conversion. A long foreign key against an int key does: values are
        // converted to int so dictionary lookups match the principal keys.
        Type principalKeyClrType = Nullable.GetUnderlyingType(principalKeyProp.ClrType) ?? principalKeyProp.ClrType;
        Type dependentFkClrType = Nullable.GetUnderlyingType(dependentFkProp.ClrType) ?? dependentFkProp.ClrType;
        bool normalizeDependentFk = dependentFkClrType != principalKeyClrType;
        CanonicalizationContext dependentCanonicalization =
            CreateCanonicalizationContext(dependentType, state);
        IdentityMap? dependentIdentityMap = dependentCanonicalization.IdentityMap;

        // Identity-map buckets are reserved ahead of canonicalization only when the dependent map
        // is still empty at the start of this navigation.
        bool populateFreshDependentIdentityMap =
            dependentIdentityMap?.Entities is { Count: 0 };

        // A single parent is filtered with plain equality rather than an IN list, and its rows are
        // assigned directly without building a lookup.
        if (principals.Count == 1)
        {
            // A principal without a key value cannot have dependents stored against it, so it
            // stops the load rather than matching nothing.
            object? keyValue = keyGetter.GetClrValue(principals[0])
                ?? throw new InvalidOperationException(
                    $"Null principal-key value for '{principalType.ClrType.Name}.{principalKeyProp.Name}'. " +
                    "The optimized loader requires persisted principals.");

            ct.ThrowIfCancellationRequested();
            IReadOnlyList<object> dependents = await ToObjectListAsync(
                    ApplySingleKey(
                        CreateBaseQuery(db, dependentClr, state),
                        dependentClr,
                        dependentFkProp,
                        keyValue),
                    dependentClr,
                    ct)
                .ConfigureAwait(false);
            if (populateFreshDependentIdentityMap)
            {
                dependentIdentityMap?.Entities.EnsureCapacity(
                    dependentIdentityMap.Entities.Count + dependents.Count);
            }
            // Rows whose key is already mapped are replaced by the earlier instance, so dependents
            // reached through different paths are the same objects.
            IReadOnlyList<object> canonicalDependents =
                CanonicalizeResultList(dependents, dependentCanonicalization);

            if (nav.IsCollection)
            {
                // An included empty collection must read as Count=0, not null.
                CollectionAssignmentContext collectionContext = new(nav);
                // The collection is assigned even when the query returned no rows, so an included
                // navigation never keeps stale items from before the load.
                AssignCollection(principals[0], nav, canonicalDependents, state, ref collectionContext);
                return collectRelated ? canonicalDependents : EmptyObjects;
            }

            // A unique reference that returns two rows means the data does not match the model,
            // and it throws instead of picking one.
            if (canonicalDependents.Count > 1)
            {
                throw new InvalidOperationException(
                    $"Reference navigation '{principalType.ClrType.Name}.{nav.Name}' returned more than one dependent row. " +
                    "The EF model declares this relationship as unique.");
            }

            object? dependent = canonicalDependents.Count == 0 ? null : canonicalDependents[0];
            AssignReference(principals[0], nav, dependent, state, directReferenceSetter);
            // Only a found dependent is returned for traversal; a null reference contributes
            // nothing to the next level.
            return collectRelated && dependent is not null ? canonicalDependents : EmptyObjects;
        }

        // Key values are kept in parent order, so index i here matches principals[i] in the
        // assignment loop below.
        List<object?> principalKeyValues = new(principals.Count);
        for (int i = 0; i < principals.Count; i++)
        {
            object principal = principals[i];
            object key = keyGetter.GetClrValue(principal)
                ?? throw new InvalidOperationException(
                    $"Null principal-key value for '{principalType.ClrType.Name}.{principalKeyProp.Name}'. " +
                    "The optimized loader requires persisted principals.");
            principalKeyValues.Add(key);
        }

        // Grouping uses EF's comparer for the principal key rather than object.Equals, so keys
        // compared by value in EF, such as byte arrays, group correctly.
        IEqualityComparer<object?> relationshipComparer = GetPropertyComparer(principalKeyProp);
        IClrPropertyGetter dependentFkGetter = GetScalarGetterOrThrow(dependentType, dependentFkProp);
        List<object>? related = null;

        if (nav.IsCollection)
        {
            CollectionAssignmentContext assignmentContext = new(nav);
            Dictionary<object, List<object>>? byFk = null;
            // Keys are queried in windows of at most BatchSize. For example, with 4,500 keys and a
            // batch size of 2,000, the windows start at 0, 2,000 and 4,000 with counts 2,000,
            // 2,000 and 500.
            for (int offset = 0; offset < principalKeyValues.Count;)
            {
                ct.ThrowIfCancellationRequested();
                int count = Math.Min(state.BatchSize, principalKeyValues.Count - offset);

                IReadOnlyList<object> dependents = await ToObjectListAsync(
                        ApplyKeyPredicate(
                            CreateBaseQuery(db, dependentClr, state),
                            dependentClr,
                            dependentFkProp,
                            principalKeyValues,
                            offset,
                            count),
                        dependentClr,
                        ct)
                    .ConfigureAwait(false);

                if (dependents.Count != 0)
                {
                    if (populateFreshDependentIdentityMap)
                    {
                        dependentIdentityMap?.Entities.EnsureCapacity(
                            dependentIdentityMap.Entities.Count + dependents.Count);
                    }

                    // The lookup is created only once some batch has rows. It never needs more
                    // entries than there are distinct principal keys, so growth is capped by that
                    // total.
                    byFk ??= new Dictionary<object, List<object>>(
                        Math.Min(count, dependents.Count),
                        relationshipComparer);
                    byFk.EnsureCapacity(
                        Math.Min(
                            principalKeyValues.Count,
                            byFk.Count + Math.Min(count, dependents.Count)));

                    if (collectRelated)
                    {
                        related ??= new List<object>(dependents.Count);
                        related.EnsureCapacity(related.Count + dependents.Count);
                    }

                    // Size each child list by the average number of rows per
                    // key in this batch.
                    int denseFetchDivisor = Math.Max(
                        1,
                        Math.Min(count, dependents.Count));
                    int childCapacity = Math.Max(1, dependents.Count / denseFetchDivisor);

                    for (int i = 0; i < dependents.Count; i++)
                    {
                        object dependent = dependents[i];
                        object? fkValue = dependentFkGetter.GetClrValue(dependent);
                        // The grouping key must have the principal key's type; otherwise a long 5
                        // and an int 5 would land in different groups.
                        if (normalizeDependentFk)
                        {
                            fkValue = NormalizeRelationshipKey(fkValue, principalKeyClrType);
                        }

                        // Keep queued relationship data in the same canonical
                        // identity space that materialization uses.
                        object canonicalDependent =
                            Canonicalize(dependent, dependentCanonicalization)!;

                        // A single lookup finds or creates the list for this foreign-key value,
                        // and the canonical dependent is appended to it.
                        ref List<object>? children =
                            ref CollectionsMarshal.GetValueRefOrAddDefault(
                                byFk,
                                fkValue!,
                                out bool exists);
                        if (!exists)
                            children = new List<object>(childCapacity);
                        children!.Add(canonicalDependent);
                        related?.Add(canonicalDependent);
                    }
                }

                offset += state.BatchSize;
            }

            // Every principal is assigned, including those with no rows, which receive an empty
            // collection rather than null.
            for (int i = 0; i < principals.Count; i++)
            {
                object principal = principals[i];
                object? key = principalKeyValues[i];
                if (byFk is not null && byFk.TryGetValue(key!, out List<object>? dependentsForPrincipal))
                {
                    AssignCollection(principal, nav, dependentsForPrincipal, state, ref assignmentContext);
                }
                else
                {
                    AssignCollection(principal, nav, EmptyObjects, state, ref assignmentContext);
                }
            }
        }
        else
        {
            // Reference branch: each foreign-key value may map to at most one dependent, because
            // the model declares the relationship unique.
            Dictionary<object, object>? byFk = null;
            for (int offset = 0; offset < principalKeyValues.Count;)
            {
                ct.ThrowIfCancellationRequested();
                int count = Math.Min(state.BatchSize, principalKeyValues.Count - offset);

                IReadOnlyList<object> dependents = await ToObjectListAsync(
                        ApplyKeyPredicate(
                            CreateBaseQuery(db, dependentClr, state),
                            dependentClr,
                            dependentFkProp,
                            principalKeyValues,
                            offset,
                            count),
                        dependentClr,
                        ct)
                    .ConfigureAwait(false);

                if (dependents.Count != 0)
                {
                    if (populateFreshDependentIdentityMap)
                    {
                        dependentIdentityMap?.Entities.EnsureCapacity(
                            dependentIdentityMap.Entities.Count + dependents.Count);
                    }

                    byFk ??= new Dictionary<object, object>(
                        Math.Min(count, dependents.Count),
                        relationshipComparer);
                    byFk.EnsureCapacity(
                        Math.Min(
                            principalKeyValues.Count,
                            byFk.Count + Math.Min(count, dependents.Count)));

                    if (collectRelated)
                    {
                        related ??= new List<object>(dependents.Count);
                        related.EnsureCapacity(related.Count + dependents.Count);
                    }

                    for (int i = 0; i < dependents.Count; i++)
                    {
                        object dependent = dependents[i];
                        object? fkValue = dependentFkGetter.GetClrValue(dependent);
                        if (normalizeDependentFk)
                        {
                            fkValue = NormalizeRelationshipKey(fkValue, principalKeyClrType);
                        }

                        object canonicalDependent =
                            Canonicalize(dependent, dependentCanonicalization)!;
                        // A second row with the same foreign-key value, in this batch or an
                        // earlier one, violates uniqueness and throws.
                        if (!byFk.TryAdd(fkValue!, canonicalDependent))
                        {
                            throw new InvalidOperationException(
                                $"Reference navigation '{principalType.ClrType.Name}.{nav.Name}' returned more than one dependent row. " +
                                "The EF model declares this relationship as unique.");
                        }

                        related?.Add(canonicalDependent);
                    }
                }

                offset += state.BatchSize;
            }

            // A principal with no matching row has its reference set to null, which clears any
            // value set before the load.
            for (int i = 0; i < principals.Count; i++)
            {
                object principal = principals[i];
                object? key = principalKeyValues[i];
                object? dependent = null;
                byFk?.TryGetValue(key!, out dependent);
                AssignReference(principal, nav, dependent, state, directReferenceSetter);
            }
        }

        // Null when collectRelated was false or no batch had rows; in both cases the shared empty
        // list is returned.
        return related is not null ? related : EmptyObjects;
    }

    /// <summary>
    /// Reads the foreign key of each dependent and collects the distinct non-null values.
    /// Principals already in the identity map are reused, the rest are queried in batches, and each
    /// dependent's reference is then set to its principal or to null. With descendants, it returns
    /// one principal per distinct key that was found.
    /// </summary>
    private static async Task<IReadOnlyList<object>> LoadDependentToPrincipalAsync(
        DbContext db,
        IReadOnlyList<object> dependents,
        IEntityType dependentType,
        INavigation nav,
        GraphLoadState state,
        bool collectRelated,
        CancellationToken ct)
    {
        IForeignKey fk = nav.ForeignKey;
        IProperty dependentFkProp = fk.Properties[0];
        IProperty principalKeyProp = fk.PrincipalKey.Properties[0];
        IEntityType principalType = nav.TargetEntityType;
        IClrPropertyGetter dependentFkGetter = GetScalarGetterOrThrow(dependentType, dependentFkProp);
        Type principalKeyClrType = Nullable.GetUnderlyingType(principalKeyProp.ClrType) ?? principalKeyProp.ClrType;
        Type dependentFkClrType = Nullable.GetUnderlyingType(dependentFkProp.ClrType) ?? dependentFkProp.ClrType;
        bool normalizeDependentFk = dependentFkClrType != principalKeyClrType;
        // For this direction every navigation is a reference. The setter is prebuilt whenever
        // AssignReference will take the forward-only path, and is null when inverse updates will
        // run.
        Action<object, object?>? directReferenceSetter =
            !state.FixupInverseNavigations || nav.Inverse is null
                ? GetNavigationSetterOrThrow(nav)
                : null;

        // One dependent takes a shorter path that avoids building key sets and lists.
        if (dependents.Count == 1)
        {
            return await LoadSingleDependentToPrincipalAsync(
                    db,
                    dependents[0],
                    dependentFkGetter,
                    nav,
                    principalType,
                    principalKeyProp,
                    normalizeDependentFk,
                    principalKeyClrType,
                    state,
                    collectRelated,
                    directReferenceSetter,
                    ct)
                .ConfigureAwait(false);
        }

        Type principalClr = principalType.ClrType;
        IEqualityComparer<object?> relationshipComparer = GetPropertyComparer(principalKeyProp);
        HashSet<object?>? distinctFkValues = null;
        List<object?>? fkValues = null;
        // For a unique relationship, every non-null foreign-key value must differ between
        // dependents. Two dependents pointing at one principal through a one-to-one relationship
        // throw before any query runs.
        if (fk.IsUnique)
        {
            // A unique relationship must not repeat a non-null foreign-key value.
            for (int i = 0; i < dependents.Count; i++)
            {
                object? fkValue = dependentFkGetter.GetClrValue(dependents[i]);
                if (fkValue is null)
                    continue;

                if (normalizeDependentFk)
                {
                    fkValue = NormalizeRelationshipKey(fkValue, principalKeyClrType);
                }

                distinctFkValues ??= new HashSet<object?>(
                    Math.Min(dependents.Count, DistinctKeyInitialCapacity),
                    relationshipComparer);
                if (!distinctFkValues.Add(fkValue))
                {
                    throw new InvalidOperationException(
                        $"Reference navigation '{dependentType.ClrType.Name}.{nav.Name}' encountered more than one dependent with the same non-null foreign-key value. " +
                        "The EF model declares this relationship as unique.");
                }

                // A required foreign key is expected on every dependent, so the list is sized to
                // the full count; an optional one starts capped at 256.
                fkValues ??= new List<object?>(
                    fk.IsRequired ? dependents.Count : Math.Min(dependents.Count, DistinctKeyInitialCapacity));
                fkValues.Add(fkValue);
            }
        }
        else
        {
            // Non-unique relationships keep only the first occurrence of each key. For example,
            // ten orders of three customers produce three keys, in first-seen order.
            for (int i = 0; i < dependents.Count; i++)
            {
                object? fkValue = dependentFkGetter.GetClrValue(dependents[i]);
                if (fkValue is null)
                    continue;

                if (normalizeDependentFk)
                {
                    fkValue = NormalizeRelationshipKey(fkValue, principalKeyClrType);
                }

                distinctFkValues ??= new HashSet<object?>(
                    Math.Min(dependents.Count, DistinctKeyInitialCapacity),
                    relationshipComparer);
                if (distinctFkValues.Add(fkValue))
                {
                    fkValues ??= new List<object?>(
                        Math.Min(dependents.Count, DistinctKeyInitialCapacity));
                    fkValues.Add(fkValue);
                }
            }
        }

        if (fkValues is null || fkValues.Count == 0)
        {
            // No dependent has a foreign-key value: every reference is null.
            for (int i = 0; i < dependents.Count; i++)
            {
                AssignReference(dependents[i], nav, null, state, directReferenceSetter);
            }
            return EmptyObjects;
        }

        CanonicalizationContext principalCanonicalization =
            CreateCanonicalizationContext(principalType, state);
        IdentityMap identityMap = principalCanonicalization.IdentityMap!;

        // When the foreign key targets the principal's primary key, the identity map can be read
        // by that key directly. Otherwise the key is an alternate key, and the principals must be
        // matched by scanning.
        bool useIdentityMapPrimaryKey =
            principalCanonicalization.PrimaryKeyProperty is not null &&
            ReferenceEquals(principalCanonicalization.PrimaryKeyProperty, principalKeyProp);

        if (useIdentityMapPrimaryKey)
        {
            // Only keys with no instance in the identity map are queried. When all are present, no
            // query runs at all.
            List<object?>? missing = FindMissingPrimaryKeys(
                fkValues,
                identityMap.Entities);

            if (missing is not null)
            {
                for (int offset = 0; offset < missing.Count;)
                {
                    ct.ThrowIfCancellationRequested();
                    int count = Math.Min(state.BatchSize, missing.Count - offset);

                        IReadOnlyList<object> batch = await ToObjectListAsync(
                                ApplyKeyPredicate(
                                    CreateBaseQuery(db, principalClr, state),
                                    principalClr,
                                    principalKeyProp,
                                    missing,
                                    offset,
                                    count),
                                principalClr,
                                ct)
                        .ConfigureAwait(false);

                    // Fetched rows go only into the identity map. The assignment loop below reads
                    // them back from there, so an earlier instance with the same key wins.
                    identityMap.Entities.EnsureCapacity(identityMap.Entities.Count + batch.Count);
                    for (int i = 0; i < batch.Count; i++)
                        Canonicalize(batch[i], principalCanonicalization);

                    offset += state.BatchSize;
                }
            }

            // The foreign keys are read again per dependent because the distinct key list no
            // longer records which dependent each key came from.
            for (int i = 0; i < dependents.Count; i++)
            {
                object dependent = dependents[i];
                object? fkValue = dependentFkGetter.GetClrValue(dependent);

                if (fkValue is null)
                {
                    AssignReference(dependent, nav, null, state, directReferenceSetter);
                    continue;
                }

                if (normalizeDependentFk)
                {
                    fkValue = NormalizeRelationshipKey(fkValue, principalKeyClrType);
                }

                // A key with no returned row leaves the principal null, and the dependent's
                // reference is cleared.
                identityMap.Entities.TryGetValue(fkValue!, out object? principal);

                AssignReference(dependent, nav, principal, state, directReferenceSetter);
            }

            if (!collectRelated)
                return EmptyObjects;

            // Principals follow the order of the distinct foreign keys, one per key that resolved.
            List<object> principals = new(Math.Min(fkValues.Count, identityMap.Entities.Count));
            for (int i = 0; i < fkValues.Count; i++)
            {
                if (identityMap.Entities.TryGetValue(fkValues[i]!, out object? principal))
                    principals.Add(principal);
            }

            return principals;
        }

        // Alternate-key path: principals are matched by the principal key property read from each
        // instance, rather than by the identity map's primary key.
        IClrPropertyGetter principalKeyGetter = GetScalarGetterOrThrow(principalType, principalKeyProp);
        Dictionary<object, object> principalsByKey = new(
            Math.Min(fkValues.Count, DistinctKeyInitialCapacity),
            relationshipComparer);

        // Principals already in the identity map are reused by their
        // alternate key; only the remaining keys are queried.
        if (identityMap.Entities.Count != 0)
        {
            HashSet<object?> requestedKeys = distinctFkValues ??
                new HashSet<object?>(fkValues, relationshipComparer);
            // Every instance in the map is visited and its alternate key read, so the cost grows
            // with the size of the whole map, not with the number of requested keys.
            foreach (object principal in identityMap.Entities.Values)
            {
                object? principalKey = principalKeyGetter.GetClrValue(principal);
                if (principalKey is not null && requestedKeys.Contains(principalKey))
                    principalsByKey.TryAdd(principalKey, principal);
            }
        }

        // altMissing reuses the full key list when nothing was found in the map, and otherwise
        // holds only the keys not yet resolved, in their original order.
        List<object?>? altMissing = null;
        if (principalsByKey.Count == 0)
        {
            altMissing = fkValues;
        }
        else
        {
            int capacity = Math.Max(0, fkValues.Count - principalsByKey.Count);
            for (int i = 0; i < fkValues.Count; i++)
            {
                object? fkValue = fkValues[i];
                if (!principalsByKey.ContainsKey(fkValue!))
                    (altMissing ??= new List<object?>(capacity)).Add(fkValue);
            }
        }

        if (altMissing is not null)
        {
            for (int offset = 0; offset < altMissing.Count;)
            {
                ct.ThrowIfCancellationRequested();
                int count = Math.Min(state.BatchSize, altMissing.Count - offset);

                IReadOnlyList<object> batch = await ToObjectListAsync(
                        ApplyKeyPredicate(
                            CreateBaseQuery(db, principalClr, state),
                            principalClr,
                            principalKeyProp,
                            altMissing,
                            offset,
                            count),
                        principalClr,
                        ct)
                    .ConfigureAwait(false);

                for (int i = 0; i < batch.Count; i++)
                {
                    object principal = batch[i];
                    object? principalKey = principalKeyGetter.GetClrValue(principal);
                    // Rows without an alternate-key value cannot be matched to any dependent and
                    // are skipped.
                    if (principalKey is null)
                        continue;

                    object canonicalPrincipal =
                        Canonicalize(principal, principalCanonicalization)!;
                    // Each fetched principal is canonicalized by primary key before being indexed
                    // by its alternate key, so the map and this lookup share one instance.
                    principalsByKey.TryAdd(principalKey, canonicalPrincipal);
                }

                offset += state.BatchSize;
            }
        }

        for (int i = 0; i < dependents.Count; i++)
        {
            object dependent = dependents[i];
            object? fkValue = dependentFkGetter.GetClrValue(dependent);

            if (fkValue is null)
            {
                AssignReference(dependent, nav, null, state, directReferenceSetter);
                continue;
            }

            if (normalizeDependentFk)
            {
                fkValue = NormalizeRelationshipKey(fkValue, principalKeyClrType);
            }

            principalsByKey.TryGetValue(fkValue!, out object? collidingPrincipal);
            AssignReference(dependent, nav, collidingPrincipal, state, directReferenceSetter);
        }

        if (!collectRelated)
            return EmptyObjects;

        List<object> fetchedPrincipals = new(
            Math.Min(fkValues.Count, principalsByKey.Count));

        for (int i = 0; i < fkValues.Count; i++)
        {
            if (principalsByKey.TryGetValue(fkValues[i]!, out object? principal))
                fetchedPrincipals.Add(principal);
        }

        return fetchedPrincipals;
    }

    /// <summary>
    /// Single-dependent form of the dependent-to-principal load. A null foreign key clears the
    /// reference without any query. Otherwise the identity map is checked first, then one equality
    /// query is run, and the principal is returned for traversal only when descendants follow and a
    /// principal was found.
    /// </summary>
    private static async Task<IReadOnlyList<object>> LoadSingleDependentToPrincipalAsync(
        DbContext db,
        object dependent,
        IClrPropertyGetter dependentFkGetter,
        INavigation nav,
        IEntityType principalType,
        IProperty principalKeyProp,
        bool normalizeDependentFk,
        Type principalKeyClrType,
        GraphLoadState state,
        bool collectRelated,
        Action<object, object?>? directReferenceSetter,
        CancellationToken ct)
    {
        object? fkValue = dependentFkGetter.GetClrValue(dependent);

        if (fkValue is null)
        {
            AssignReference(dependent, nav, null, state, directReferenceSetter);
            return EmptyObjects;
        }

        if (normalizeDependentFk)
        {
            fkValue = NormalizeRelationshipKey(fkValue, principalKeyClrType);
        }

        CanonicalizationContext principalCanonicalization =
            CreateCanonicalizationContext(principalType, state);
        // The principal type must have a primary key here, since fetched rows are kept in its
        // identity map.
        IdentityMap identityMap = principalCanonicalization.IdentityMap
            ?? throw new InvalidOperationException(
                $"Principal '{principalType.ClrType.Name}' has no identity map.");

        bool isPrimaryKey =
            principalCanonicalization.PrimaryKeyProperty is not null &&
            ReferenceEquals(principalCanonicalization.PrimaryKeyProperty, principalKeyProp);

        IClrPropertyGetter? alternateKeyGetter = null;
        IEqualityComparer<object?>? alternateKeyComparer = null;
        object? principal = null;

        if (isPrimaryKey)
        {
            identityMap.Entities.TryGetValue(fkValue!, out principal);
        }
        else
        {
            alternateKeyGetter = GetScalarGetterOrThrow(principalType, principalKeyProp);
            alternateKeyComparer = GetPropertyComparer(principalKeyProp);
            // For an alternate key, the map is scanned for the first instance whose key compares
            // equal under EF's comparer.
            if (identityMap.Entities.Count != 0)
            {
                foreach (object entity in identityMap.Entities.Values)
                {
                    object? v = alternateKeyGetter.GetClrValue(entity);
                    if (v is not null && alternateKeyComparer.Equals(v, fkValue))
                    {
                        principal = entity;
                        break;
                    }
                }
            }
        }

        if (principal is null)
        {
            ct.ThrowIfCancellationRequested();
            Type principalClr = principalType.ClrType;
            IReadOnlyList<object> batch = await ToObjectListAsync(
                    ApplySingleKey(
                        CreateBaseQuery(db, principalClr, state),
                        principalClr,
                        principalKeyProp,
                        fkValue),
                    principalClr,
                    ct)
                .ConfigureAwait(false);

            if (batch.Count != 0)
            {
                identityMap.Entities.EnsureCapacity(identityMap.Entities.Count + batch.Count);
                // Every fetched row is canonicalized, and the reference is then taken from the
                // map, so an instance loaded earlier with the same primary key is preferred over
                // the new row.
                if (isPrimaryKey)
                {
                    for (int i = 0; i < batch.Count; i++)
                        Canonicalize(batch[i], principalCanonicalization);

                    identityMap.Entities.TryGetValue(fkValue!, out principal);
                }
                else
                {
                    // Rows are canonicalized one at a time until the first one whose alternate key
                    // matches; later rows in the batch are not added to the map.
                    for (int i = 0; i < batch.Count; i++)
                    {
                        object fetched = batch[i];
                        object? fetchedKey = alternateKeyGetter!.GetClrValue(fetched);
                        if (fetchedKey is null)
                            continue;

                        object canonicalFetched =
                            Canonicalize(fetched, principalCanonicalization)!;
                        if (alternateKeyComparer!.Equals(fetchedKey, fkValue))
                        {
                            principal = canonicalFetched;
                            break;
                        }
                    }
                }
            }
        }

        AssignReference(dependent, nav, principal, state, directReferenceSetter);

        if (!collectRelated || principal is null)
            return EmptyObjects;

        return [principal];
    }

    /// <summary>
    /// Returns the loaded-owner set for a navigation, creating it on first use with the reference
    /// comparer. The capacity hint lets a caller reserve room before adding a batch of owners.
    /// </summary>
    private static HashSet<object> GetOrCreateEntityNavStateSet(
        GraphLoadState state,
        INavigationBase nav,
        int capacityHint = 0)
    {
        if (!state.EntityNavStates.TryGetValue(nav, out HashSet<object>? set))
        {
            set = new HashSet<object>(
                Math.Max(0, capacityHint),
                ReferenceEqualityComparer.Instance);
            state.EntityNavStates.Add(nav, set);
        }
        else if (capacityHint > set.Count)
        {
            // Reserve ahead when a larger batch of owners is about to be added.
            set.EnsureCapacity(capacityHint);
        }

        return set;
    }

    /// <summary>
    /// Forgets that the navigation of this entity was loaded during this load, so a
    /// later include of the same navigation queries it again.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void InvalidateEntityNavState(
        GraphLoadState state,
        object entity,
        INavigationBase nav)
    {
        if (state.EntityNavStates.TryGetValue(nav, out HashSet<object>? set))
            set.Remove(entity);
    }

    /// <summary>
    /// The per-type info is built once per model entity type and reused by every later load.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static EntityTypeInfo GetEntityTypeInfo(IEntityType entityType)
        => EntityTypeInfos.GetValue(entityType, static t => new EntityTypeInfo(t));

    /// <summary>
    /// The map is shared by every type whose info reports the same RootEntityType. The comparer is
    /// taken from the primary key of the first type that asks during this load.
    /// </summary>
    private static IdentityMap GetIdentityMap(
        GraphLoadState state,
        EntityTypeInfo info,
        IProperty pkProp)
    {
        IEntityType rootType = info.RootEntityType;
        if (state.IdentityMaps.TryGetValue(rootType, out IdentityMap? map))
            return map;

        map = new IdentityMap(GetPropertyComparer(pkProp));
        state.IdentityMaps.Add(rootType, map);
        return map;
    }

    /// <summary>
    /// Describes how instances of a type are merged. A keyless type gets a context with no map, so
    /// Canonicalize returns its input unchanged. A type without a single primary-key property, or
    /// whose key has no CLR getter, throws NotSupportedException.
    /// </summary>
    private static CanonicalizationContext CreateCanonicalizationContext(
        IEntityType entityType,
        GraphLoadState state)
    {
        EntityTypeInfo info = GetEntityTypeInfo(entityType);
        if (info.PrimaryKey is null)
        {
            return new CanonicalizationContext(
                null,
                null,
                null,
                entityType.ClrType.Name);
        }

        IProperty pkProp = info.SinglePrimaryKeyProperty ??
            throw new NotSupportedException(
                $"Composite primary keys are not supported by the optimized path (entity '{entityType.ClrType.Name}').");
        IClrPropertyGetter? keyGetter = info.SinglePrimaryKeyGetter ??
            throw new NotSupportedException(
                $"Shadow primary key '{entityType.ClrType.Name}.{pkProp.Name}' cannot be read in a no-tracking graph.");

        return new CanonicalizationContext(
            pkProp,
            keyGetter,
            GetIdentityMap(state, info, pkProp),
            entityType.ClrType.Name);
    }

    /// <summary>
    /// Returns the instance the identity map holds for the entity's key, adding the entity first
    /// when the key is new. For example, if the map holds 42 -&gt; A, then B with key 42 returns A
    /// and leaves the map unchanged, while C with key 7 is added and returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static object? Canonicalize(
        object? entity,
        in CanonicalizationContext context)
    {
        if (context.IdentityMap is not { } map)
            return entity;

        // With a map present, an entity without a primary-key value cannot be merged and throws.
        object key = context.PrimaryKeyGetter!.GetClrValue(entity!)
            ?? throw new InvalidOperationException(
                $"Null primary-key value for '{context.EntityName}'.");

        ref object? canonical = ref CollectionsMarshal
            .GetValueRefOrAddDefault(map.Entities, key, out bool exists);

        // If this key was already canonicalized, share that earlier instance;
        // otherwise this entity becomes the canonical one.
        if (!exists)
            canonical = entity;

        return canonical;
    }

    /// <summary>
    /// Returns a list whose items are the canonical instances. It returns the source itself when
    /// nothing changed or when the source can be edited in place, and copies only when needed. For
    /// example, with 1 -&gt; A already mapped, rows [B(1), C(2)] from a List&lt;T&gt; become [A, C]
    /// in that same list.
    /// </summary>
    private static IReadOnlyList<object> CanonicalizeResultList(
        IReadOnlyList<object> source,
        in CanonicalizationContext context)
    {
        if (source.Count == 0 || context.IdentityMap is null)
            return source;

        // Manual loop (avoids lambda/delegate allocation per call).
        IList? sourceList = source as IList;
        List<object>? canon = null;
        for (int i = 0; i < source.Count; i++)
        {
            object? entity = source[i];
            object? result = Canonicalize(entity, in context);
            // An entity that is its own canonical instance needs no change; the copy, if one
            // exists, still receives it so positions line up.
            if (ReferenceEquals(entity, result))
            {
                canon?.Add(entity);
                continue;
            }

            // While no copy exists yet, replace entries in place when the
            // source list is mutable.
            if (canon is null && sourceList is { IsReadOnly: false, IsFixedSize: false })
            {
                // In-place replacement writes into the list the query produced, which is the one
                // the caller goes on to use.
                sourceList[i] = result;
                continue;
            }

            // The first replacement that cannot be done in place starts a copy holding every item
            // before it, so the result keeps the source order.
            if (canon is null)
            {
                canon = new List<object>(source.Count);
                for (int j = 0; j < i; j++)
                    canon.Add(source[j]);
            }

            canon.Add(result!);
        }

        return canon ?? source;
    }

    /// <summary>
    /// Returns null when every key is already in the map, the input list itself when none are, and
    /// otherwise a new list of the missing keys in input order. For example, with keys [5, 6, 7, 8]
    /// and only 7 mapped, the result is [5, 6, 8]. Until a present key is seen, the missing prefix
    /// is only counted, so the common all-missing case allocates nothing.
    /// </summary>
    private static List<object?>? FindMissingPrimaryKeys(
        List<object?> keys,
        Dictionary<object, object> identityEntities)
    {
        if (keys.Count == 0)
            return null;

        if (identityEntities.Count == 0)
            return keys;

        // Guesses the missing count as keys minus map size. When the map is at least as large, the
        // guess falls back to at most 256.
        int missingCapacityHint = Math.Max(
            0,
            keys.Count - identityEntities.Count);
        int exactMissingCapacity = missingCapacityHint == 0
            ? Math.Min(keys.Count, DistinctKeyInitialCapacity)
            : missingCapacityHint;

        int missingPrefix = 0;
        bool hasFoundValue = false;
        List<object?>? missing = null;

        for (int i = 0; i < keys.Count; i++)
        {
            object? value = keys[i];
            if (identityEntities.ContainsKey(value!))
            {
                if (!hasFoundValue)
                {
                    hasFoundValue = true;
                    // With [5, 6, 7, 8] and 7 mapped, the prefix count is 2 when 7 is found, so 5
                    // and 6 are copied and 8 is appended later.
                    if (missingPrefix != 0)
                    {
                        // Copy the missing keys seen so far, keeping their
                        // original order.
                        missing = new List<object?>(
                            Math.Min(
                                keys.Count,
                                Math.Max(missingPrefix, exactMissingCapacity)));
                        for (int prefix = 0; prefix < missingPrefix; prefix++)
                            missing.Add(keys[prefix]);
                    }
                }
                continue;
            }

            if (!hasFoundValue)
            {
                missingPrefix++;
                continue;
            }

            (missing ??= new List<object?>(exactMissingCapacity)).Add(value);
        }

        // No present key at all means every key is missing, and the input list is returned without
        // copying.
        return hasFoundValue ? missing : keys;
    }

    /// <summary>
    /// Loads the top-level includes of DTO roots. Each include name must be a public property or
    /// field whose type is a model entity, paired with a member named after it plus "Id" that holds
    /// the key. For example, include "Customer" needs both Customer and CustomerId on the DTO.
    /// Levels below are loaded by the entity path starting from the fetched principals.
    /// </summary>
    private static async Task LoadDtoRootAsync(
        DbContext db,
        IReadOnlyList<object> dtoRoots,
        Type dtoType,
        IncludeNode tree,
        GraphLoadState state,
        CancellationToken ct)
    {
        if (dtoRoots.Count == 0 || tree.Children.Count == 0)
            return;

        foreach (IncludeNode child in tree.Children.Values)
        {
            ct.ThrowIfCancellationRequested();

            MemberInfo navMember = FindPublicInstanceMember(dtoType, child.Name)
                ?? throw new InvalidOperationException(
                    $"DTO navigation '{dtoType.Name}.{child.Name}' was not found.");

            Type navType = GetDeclaredMemberType(navMember);
            Type targetClrType = Nullable.GetUnderlyingType(navType) ?? navType;

            IEntityType? targetEntityType = db.Model.FindEntityType(targetClrType);
            if (targetEntityType is null)
            {
                // String is excluded because it implements IEnumerable, while a string-typed
                // member is not a collection navigation.
                if (typeof(IEnumerable).IsAssignableFrom(navType) && navType != typeof(string))
                {
                    throw new NotSupportedException(
                        $"DTO-root collection navigation '{dtoType.Name}.{child.Name}' is not supported by the DTO-root path.");
                }
                throw new InvalidOperationException(
                    $"DTO navigation '{dtoType.Name}.{child.Name}' targets '{targetClrType.Name}', which is not in the EF model.");
            }

            if (targetEntityType.FindOwnership() is not null)
            {
                throw new NotSupportedException(
                    $"DTO navigation '{dtoType.Name}.{child.Name}' targets owned entity '{targetClrType.Name}', which cannot be queried with DbContext.Set<T>().");
            }

            // DTO targets are matched on their single primary key, so a type with a composite key,
            // or with no key, is rejected.
            IProperty pkProp = GetEntityTypeInfo(targetEntityType).SinglePrimaryKeyProperty ??
                throw new NotSupportedException(
                    $"Composite/no primary key is not supported for DTO target '{targetClrType.Name}'.");

            MemberInfo fkMember = FindPublicInstanceMember(dtoType, child.Name + "Id")
                ?? throw new InvalidOperationException(
                    $"DTO FK member '{dtoType.Name}.{child.Name}Id' was not found (required to load '{child.Name}').");

            bool hasDescendants = child.Children.Count != 0;
            IReadOnlyList<object> next = await LoadDtoDependentToPrincipalAsync(
                    db,
                    dtoRoots,
                    navMember,
                    fkMember,
                    targetEntityType,
                    pkProp,
                    state,
                    collectRelated: hasDescendants,
                    ct)
                .ConfigureAwait(false);

            // The entity path continues only when the include continues below this member and some
            // principal was found.
            if (hasDescendants && next.Count != 0)
            {
                // Continue the traversal with the canonical principals.
                await LoadNodeAsync(
                        db,
                        next,
                        targetEntityType,
                        child,
                        state,
                        ct)
                    .ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Dependent-to-principal load for DTOs. The key comes from the DTO's "Id" member and is always
    /// matched against the principal's primary key through the identity map. Missing principals are
    /// queried in batches, and each DTO's member is set to the canonical instance, or to null when
    /// its key is null or unmatched.
    /// </summary>
    private static async Task<IReadOnlyList<object>> LoadDtoDependentToPrincipalAsync(
        DbContext db,
        IReadOnlyList<object> dtoDependents,
        MemberInfo dtoNavMember,
        MemberInfo dtoFkMember,
        IEntityType principalType,
        IProperty principalKeyProp,
        GraphLoadState state,
        bool collectRelated,
        CancellationToken ct)
    {
        // FK column values need to be extracted from the DTO first. We do this
        // by compiling the dtoType getters once (cached) instead of reflecting.
        Func<object, object?> fkGetter = GetGetter(dtoFkMember);
        Type targetKeyType = Nullable.GetUnderlyingType(principalKeyProp.ClrType) ?? principalKeyProp.ClrType;

        Type dtoFkDeclaredType = GetDeclaredMemberType(dtoFkMember);
        Type dtoFkClrType = Nullable.GetUnderlyingType(dtoFkDeclaredType) ?? dtoFkDeclaredType;
        // For example, a long CustomerId member against an int primary key makes every read key
        // convert to int before the map lookup.
        bool normalizeDtoKey = dtoFkClrType != targetKeyType;

        // A read-only member with no writable setter cannot receive the loaded principal, so it
        // throws before any query.
        Action<object, object?> navSetter = TryGetSetter(dtoNavMember)
            ?? throw new NotSupportedException(
                $"DTO navigation '{dtoNavMember.Name}' is not settable.");
        Type principalClr = principalType.ClrType;

        if (dtoDependents.Count == 1)
        {
            object dto = dtoDependents[0];
            object? fkValue = fkGetter(dto);

            if (fkValue is null)
            {
                navSetter(dto, null);
                return EmptyObjects;
            }

            if (normalizeDtoKey)
            {
                fkValue = NormalizeRelationshipKey(fkValue, targetKeyType);
            }

            CanonicalizationContext canonicalization =
                CreateCanonicalizationContext(principalType, state);
            IdentityMap singleIdentityMap = canonicalization.IdentityMap
                ?? throw new InvalidOperationException(
                    $"DTO target '{principalClr.Name}' has no identity map.");

            // A principal loaded earlier in this load, by any path, is reused without a query.
            if (singleIdentityMap.Entities.TryGetValue(fkValue!, out object? intoDto))
            {
                navSetter(dto, intoDto);
            }
            else
            {
                ct.ThrowIfCancellationRequested();
                IReadOnlyList<object> batch = await ToObjectListAsync(
                        ApplySingleKey(
                            CreateBaseQuery(db, principalClr, state),
                            principalClr,
                            principalKeyProp,
                            fkValue),
                        principalClr,
                        ct)
                    .ConfigureAwait(false);

                singleIdentityMap.Entities.EnsureCapacity(
                    singleIdentityMap.Entities.Count + batch.Count);
                for (int i = 0; i < batch.Count; i++)
                    Canonicalize(batch[i], canonicalization);

                // The reference is read back from the map after canonicalization, so a key with no
                // row sets the member to null.
                singleIdentityMap.Entities.TryGetValue(fkValue!, out intoDto);
                navSetter(dto, intoDto);
            }

            if (!collectRelated || intoDto is null)
                return EmptyObjects;

            return [intoDto];
        }

        IEqualityComparer<object?> relationshipComparer = GetPropertyComparer(principalKeyProp);
        HashSet<object?>? distinctFkValues = null;
        List<object?>? fkValues = null;
        // Keys are deduplicated with EF's key comparer, so a hundred DTOs sharing three customers
        // query three keys.
        for (int i = 0; i < dtoDependents.Count; i++)
        {
            object? fkValue = fkGetter(dtoDependents[i]);
            if (fkValue is null)
                continue;

            if (normalizeDtoKey)
            {
                fkValue = NormalizeRelationshipKey(fkValue, targetKeyType);
            }

            distinctFkValues ??= new HashSet<object?>(
                Math.Min(dtoDependents.Count, DistinctKeyInitialCapacity),
                relationshipComparer);
            if (distinctFkValues.Add(fkValue))
            {
                fkValues ??= new List<object?>(
                    Math.Min(dtoDependents.Count, DistinctKeyInitialCapacity));
                fkValues.Add(fkValue);
            }
        }

        if (fkValues is null || fkValues.Count == 0)
        {
            for (int i = 0; i < dtoDependents.Count; i++)
            {
                navSetter(dtoDependents[i], null);
            }
            return EmptyObjects;
        }

        CanonicalizationContext principalCanonicalization =
            CreateCanonicalizationContext(principalType, state);
        IdentityMap identityMap = principalCanonicalization.IdentityMap
            ?? throw new InvalidOperationException(
                $"DTO target '{principalClr.Name}' has no identity map.");

        List<object?>? missing = FindMissingPrimaryKeys(fkValues, identityMap.Entities);

        if (missing is not null)
        {
            for (int offset = 0; offset < missing.Count;)
            {
                ct.ThrowIfCancellationRequested();
                int count = Math.Min(state.BatchSize, missing.Count - offset);

                IReadOnlyList<object> batch = await ToObjectListAsync(
                        ApplyKeyPredicate(
                            CreateBaseQuery(db, principalClr, state),
                            principalClr,
                            principalKeyProp,
                            missing,
                            offset,
                            count),
                        principalClr,
                        ct)
                    .ConfigureAwait(false);

                identityMap.Entities.EnsureCapacity(identityMap.Entities.Count + batch.Count);
                for (int i = 0; i < batch.Count; i++)
                    Canonicalize(batch[i], principalCanonicalization);

                offset += state.BatchSize;
            }
        }

        for (int i = 0; i < dtoDependents.Count; i++)
        {
            object dto = dtoDependents[i];
            object? fkValue = fkGetter(dto);

            if (fkValue is null)
            {
                navSetter(dto, null);
                continue;
            }

            if (normalizeDtoKey)
            {
                fkValue = NormalizeRelationshipKey(fkValue, targetKeyType);
            }

            identityMap.Entities.TryGetValue(fkValue!, out object? intoDto);
            navSetter(dto, intoDto);
        }

        if (!collectRelated)
            return EmptyObjects;

        // When descendants follow, each distinct key that resolved contributes its principal once,
        // in first-seen key order.
        List<object> dtoPrincipals = new(
            Math.Min(fkValues.Count, identityMap.Entities.Count));

        for (int i = 0; i < fkValues.Count; i++)
        {
            if (identityMap.Entities.TryGetValue(fkValues[i]!, out object? intoDto))
                dtoPrincipals.Add(intoDto);
        }

        return dtoPrincipals;
    }

    /// <summary>
    /// Finds a public instance property or field by exact name, walking from the type up through
    /// its base classes. Properties win over fields at the same level, and the most-derived
    /// declaration wins. DeclaredOnly keeps a member hidden with new from raising an ambiguity.
    /// Only successful lookups are cached.
    /// </summary>
    private static MemberInfo? FindPublicInstanceMember(Type type, string name)
    {
        MemberLookupKey key = new(type, name);
        if (PublicMemberLookups.TryGetValue(key, out MemberInfo? cached))
            return cached;

        MemberInfo? result;
        // Reflection on an interface type does not search its base interfaces, so interfaces take
        // a separate path that inspects each inherited interface.
        if (type.IsInterface)
        {
            result = FindPublicInterfaceMember(
                type,
                name,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        }
        else
        {
            result = null;
            for (Type? current = type; current is not null; current = current.BaseType)
            {
                result = current.GetProperty(
                             name,
                             BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    ?? (MemberInfo?)current.GetField(
                        name,
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);

                if (result is not null)
                    break;
            }
        }

        if (result is null)
            return null;

        // If two threads race, both get the first stored member for this type and name.
        return PublicMemberLookups.GetOrAdd(key, result);
    }

    /// <summary>
    /// Looks for the member on the interface itself, then on all its inherited interfaces, and
    /// drops candidates that a more derived interface redeclares. For example, if IB : IA and both
    /// declare Name, IA.Name is hidden and IB.Name is returned. If two unrelated base interfaces
    /// both declare Name, AmbiguousMatchException is thrown.
    /// </summary>
    private static MemberInfo? FindPublicInterfaceMember(
        Type interfaceType,
        string name,
        BindingFlags declaredPublicInstance)
    {
        MemberInfo? direct = interfaceType.GetProperty(name, declaredPublicInstance)
            ?? (MemberInfo?)interfaceType.GetField(name, declaredPublicInstance);
        if (direct is not null)
            return direct;

        List<MemberInfo>? inherited = null;
        Type[] baseInterfaces = interfaceType.GetInterfaces();
        for (int i = 0; i < baseInterfaces.Length; i++)
        {
            MemberInfo? member = baseInterfaces[i].GetProperty(name, declaredPublicInstance)
                ?? (MemberInfo?)baseInterfaces[i].GetField(name, declaredPublicInstance);
            if (member is not null)
                (inherited ??= new List<MemberInfo>(2)).Add(member);
        }

        if (inherited is null || inherited.Count == 0)
            return null;
        if (inherited.Count == 1)
            return inherited[0];

        MemberInfo? moreDerived = null;
        for (int candidateIndex = 0; candidateIndex < inherited.Count; candidateIndex++)
        {
            Type candidateDeclaringType = inherited[candidateIndex].DeclaringType!;
            bool overridden = false;

            // A member is hidden when another candidate is declared on an
            // interface derived from the candidate's declaring interface.
            for (int otherIndex = 0; otherIndex < inherited.Count; otherIndex++)
            {
                if (candidateIndex == otherIndex)
                    continue;

                Type otherDeclaringType = inherited[otherIndex].DeclaringType!;
                if (candidateDeclaringType != otherDeclaringType &&
                    candidateDeclaringType.IsAssignableFrom(otherDeclaringType))
                {
                    overridden = true;
                    break;
                }
            }

            if (overridden)
                continue;

            // A second surviving candidate from a different declaring interface means neither
            // hides the other, so the name is ambiguous.
            if (moreDerived is not null &&
                !ReferenceEquals(moreDerived, inherited[candidateIndex]) &&
                moreDerived.DeclaringType != inherited[candidateIndex].DeclaringType)
            {
                throw new AmbiguousMatchException(
                    $"Interface DTO member '{interfaceType.FullName}.{name}' is inherited ambiguously from " +
                    $"'{moreDerived.DeclaringType?.FullName}' and '{inherited[candidateIndex].DeclaringType?.FullName}'. " +
                    "Redeclare the member on the requested DTO interface to disambiguate it.");
            }

            moreDerived = inherited[candidateIndex];
        }

        return moreDerived;
    }

    /// <summary>
    /// Removes repeated instances by reference while keeping the first-seen order. It returns the
    /// source unchanged when there are no repeats. For example, [A, B, A, C] becomes [A, B, C]: the
    /// copy starts at the second A with A and B, and C is appended.
    /// </summary>
    private static IReadOnlyList<object> DeduplicateCanonicalReferences(
        IReadOnlyList<object> source)
    {
        if (source.Count <= 1)
            return source;

        HashSet<object> seen = new(
            Math.Min(source.Count, DistinctKeyInitialCapacity),
            ReferenceEqualityComparer.Instance);
        List<object>? result = null;

        // Canonicalized traversal values are already the loaded reference
        // instances; value hashing is unnecessary here.
        for (int i = 0; i < source.Count; i++)
        {
            object reference = source[i];
            if (seen.Add(reference))
            {
                result?.Add(reference);
                continue;
            }

            if (result is null)
            {
                // The copy gets at least the items before the first repeat; at most Count - 1
                // items can remain once one repeat is dropped.
                result = new List<object>(
                    Math.Max(
                        i,
                        Math.Min(source.Count - 1, DistinctKeyInitialCapacity)));
                for (int resultIndex = 0; resultIndex < i; resultIndex++)
                    result.Add(source[resultIndex]);
            }
        }

        return result ?? source;
    }

    /// <summary>
    /// Copies the roots into a new list, so the caller's collection is never returned or changed.
    /// </summary>
    private static List<TEntity> CopyRoots<TEntity>(IReadOnlyCollection<TEntity> source)
    {
        List<TEntity> target = new(source.Count);
        foreach (TEntity root in source)
            target.Add(root);
        return target;
    }

    /// <summary>
    /// Leaves values that are already of the target type untouched and converts the rest. A null
    /// value passes through as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static object? NormalizeRelationshipKey(
        object? value,
        Type targetType)
    {
        if (targetType.IsInstanceOfType(value))
        {
            return value;
        }

        return ConvertToTypeOrThrow(value, targetType);
    }

    /// <summary>
    /// Prefers the key comparer EF uses for identity, then the property's value comparer, and falls
    /// back to default equality when EF gives neither. The result is cached per property.
    /// </summary>
    private static IEqualityComparer<object?> GetPropertyComparer(IProperty property)
    {
        return PropertyComparers.GetOrAdd(
            property,
            static p =>
            {
                ValueComparer? comparer = p.GetKeyValueComparer() ?? p.GetValueComparer();
                return comparer is not null
                    ? (IEqualityComparer<object?>)new ValueComparerAdapter(comparer)
                    : EqualityComparer<object?>.Default;
            });
    }

    /// <summary>
    /// Appends the current value of a navigation: one object for a reference, or every non-null
    /// item for a collection. A null navigation adds nothing. The reader is chosen by the
    /// collection's runtime type.
    /// </summary>
    private static void CollectExistingNavValues(
        object parent,
        INavigationBase nav,
        IClrPropertyGetter getter,
        List<object> relatedOut)
    {
        object? value = getter.GetClrValue(parent);
        if (value is null)
            return;

        if (!nav.IsCollection)
        {
            relatedOut.Add(value);
            return;
        }

        Type runtimeType = value.GetType();
        Type targetClrType = nav.TargetEntityType.ClrType;
        Action<object, List<object>> reader = CollectionReaders.GetOrAdd(
            new CollectionAdapterKey(runtimeType, targetClrType),
            static key => CreateCollectionReader(key.RuntimeType, key.ElementType));
        reader(value, relatedOut);
    }

    /// <summary>
    /// Builds a reader for one runtime collection type. List&lt;T&gt; and HashSet&lt;T&gt; get
    /// typed readers only when T is exactly the navigation's target type. For example,
    /// List&lt;DerivedOrder&gt; behind an Order navigation is neither List&lt;Order&gt; nor
    /// ICollection&lt;Order&gt;, so it falls to plain enumeration.
    /// </summary>
    private static Action<object, List<object>> CreateCollectionReader(
        Type runtimeType,
        Type elementType)
    {
        if (runtimeType.IsGenericType)
        {
            Type runtimeDefinition = runtimeType.GetGenericTypeDefinition();
            if (runtimeType.GetGenericArguments()[0] == elementType)
            {
                if (runtimeDefinition == typeof(List<>))
                {
                    MethodInfo method = AppendListCollectionCoreMethod.MakeGenericMethod(elementType);
                    return (Action<object, List<object>>)Delegate.CreateDelegate(
                        typeof(Action<object, List<object>>),
                        method);
                }

                if (runtimeDefinition == typeof(HashSet<>))
                {
                    MethodInfo method = AppendHashSetCollectionCoreMethod.MakeGenericMethod(elementType);
                    return (Action<object, List<object>>)Delegate.CreateDelegate(
                        typeof(Action<object, List<object>>),
                        method);
                }
            }
        }

        Type genericCollection = typeof(ICollection<>).MakeGenericType(elementType);
        if (genericCollection.IsAssignableFrom(runtimeType))
        {
            MethodInfo method = AppendGenericCollectionCoreMethod.MakeGenericMethod(elementType);
            return (Action<object, List<object>>)Delegate.CreateDelegate(
                typeof(Action<object, List<object>>),
                method);
        }

        // Last resort: a non-generic ICollection is used only for its count, and items are read
        // through non-generic enumeration.
        return static (collection, destination) =>
        {
            if (collection is ICollection nonGenericCollection)
                destination.EnsureCapacity(destination.Count + nonGenericCollection.Count);
            foreach (object? item in (IEnumerable)collection)
            {
                if (item is not null)
                    destination.Add(item);
            }
        };
    }

    private static void AppendListCollectionCore<T>(object collection, List<object> destination)
        where T : class
    {
        List<T> typed = (List<T>)collection;
        destination.EnsureCapacity(destination.Count + typed.Count);
        // Reads the list's backing storage as a span without an enumerator; the list is not
        // modified during this loop.
        Span<T> values = CollectionsMarshal.AsSpan(typed);
        for (int i = 0; i < values.Length; i++)
        {
            T? item = values[i];
            if (item is not null)
                destination.Add(item);
        }
    }

    private static void AppendHashSetCollectionCore<T>(object collection, List<object> destination)
        where T : class
    {
        HashSet<T> typed = (HashSet<T>)collection;
        destination.EnsureCapacity(destination.Count + typed.Count);
        foreach (T? item in typed)
        {
            if (item is not null)
                destination.Add(item);
        }
    }

    private static void AppendGenericCollectionCore<T>(object collection, List<object> destination)
        where T : class
    {
        ICollection<T> typed = (ICollection<T>)collection;
        destination.EnsureCapacity(destination.Count + typed.Count);
        foreach (T? item in typed)
        {
            if (item is not null)
                destination.Add(item);
        }
    }

    /// <summary>
    /// Returns EF's compiled getter for a key or foreign-key property that has a CLR property or
    /// field.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static IClrPropertyGetter GetScalarGetterOrThrow(IEntityType entityType, IProperty prop)
    {
        // Shadow properties have no CLR accessor.
        if (prop.PropertyInfo is null && prop.FieldInfo is null)
        {
            throw new NotSupportedException(
                $"Shadow property '{entityType.ClrType.Name}.{prop.Name}' cannot be read in a no-tracking graph. " +
                "Expose the PK/FK as a CLR property/field or provide a custom strategy.");
        }

        return prop.GetGetter();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static object? ReadNavigation(object entity, INavigationBase nav)
        => nav.GetGetter().GetClrValue(entity);

    /// <summary>
    /// Sets a reference navigation. When FixupInverseNavigations is on and an inverse exists, the
    /// opposite side is updated too. For example, when Order.Customer changes from C1 to C2 with
    /// inverse Customer.Orders, the order is removed from C1.Orders, the reference is set, and the
    /// order is added to C2.Orders.
    /// </summary>
    private static void AssignReference(
        object entity,
        INavigation nav,
        object? value,
        GraphLoadState state,
        Action<object, object?>? directSetter = null)
    {
        // Without inverse fix-up only the forward property is written.
        if (!state.FixupInverseNavigations || nav.Inverse is null)
        {
            (directSetter ?? GetNavigationSetterOrThrow(nav))(entity, value);
            return;
        }

        object? existing = ReadNavigation(entity, nav);
        // When the same instance is assigned again, only the inverse is connected, in case its
        // side was cleared or never set.
        if (ReferenceEquals(existing, value))
        {
            if (value is not null)
            {
                ConnectInverse(entity, nav.Inverse, value, state);
            }
            return;
        }

        if (existing is not null)
        {
            DisconnectInverse(entity, nav.Inverse, existing, state);
        }

        SetReferenceDirect(entity, nav, value);

        if (value is not null)
        {
            ConnectInverse(entity, nav.Inverse, value, state);
        }
    }

    /// <summary>
    /// Replaces a collection's contents with values. When inverse updates are on, each previous
    /// item is disconnected first, so its back-reference no longer points at this entity. A missing
    /// collection is created. The adapter is cached in the context for as long as the runtime
    /// collection type stays the same.
    /// </summary>
    private static void AssignCollection(
        object entity,
        INavigation nav,
        IReadOnlyList<object> values,
        GraphLoadState state,
        ref CollectionAssignmentContext context)
    {
        object? existingCollection = context.Getter.GetClrValue(entity);
        INavigation? inverse = state.FixupInverseNavigations ? nav.Inverse : null;

        if (inverse is not null && existingCollection is not null)
        {
            foreach (object? existing in (IEnumerable)existingCollection)
            {
                if (existing is not null)
                {
                    DisconnectInverse(entity, inverse, existing, state);
                }
            }
        }

        if (existingCollection is null)
        {
            IClrCollectionAccessor accessor = context.Accessor ??= GetCollectionAccessorOrThrow(nav);
            // Asks EF's accessor to create and set the collection, so a null navigation becomes an
            // empty collection of the type EF would materialize.
            existingCollection = accessor.GetOrCreate(entity, true);
        }

        Type runtimeType = existingCollection.GetType();
        CollectionAdapter adapter;
        if (context.Adapter is null || context.RuntimeType != runtimeType)
        {
            context.RuntimeType = runtimeType;
            context.Adapter = GetCollectionAdapter(runtimeType, nav.TargetEntityType.ClrType);
        }

        adapter = context.Adapter;
        // Clearing first means loading the same owner again replaces its items rather than
        // duplicating them.
        adapter.Clear(existingCollection);
        adapter.EnsureCapacity?.Invoke(existingCollection, values.Count);

        // Without inverse fix-up, a value list of the same runtime type is
        // copied in one call.
        if (inverse is null &&
            adapter.AddRangeSameRuntime is not null &&
            values.GetType() == runtimeType &&
            !ReferenceEquals(existingCollection, values))
        {
            adapter.AddRangeSameRuntime(existingCollection, values);
            return;
        }

        if (values is List<object> boxedValues)
        {
            Span<object> boxedSpan = CollectionsMarshal.AsSpan(boxedValues);
            for (int i = 0; i < boxedSpan.Length; i++)
            {
                object? child = boxedSpan[i];
                adapter.Add(existingCollection, child);
            }
        }
        else
        {
            for (int i = 0; i < values.Count; i++)
            {
                adapter.Add(existingCollection, values[i]);
            }
        }

        // Back-references are connected only after every item has been added.
        if (inverse is not null)
        {
            if (values is List<object> inverseValues)
            {
                Span<object> inverseSpan = CollectionsMarshal.AsSpan(inverseValues);
                for (int i = 0; i < inverseSpan.Length; i++)
                {
                    object? child = inverseSpan[i];
                    ConnectInverse(entity, inverse, child!, state);
                }
            }
            else
            {
                for (int i = 0; i < values.Count; i++)
                {
                    ConnectInverse(entity, inverse, values[i], state);
                }
            }
        }
    }

    /// <summary>
    /// Makes target point back at owner through the inverse navigation. For a collection inverse,
    /// owner is added, and if the add happened the target's loaded mark for that collection is
    /// removed, so a later include queries it again rather than trusting partial contents. For a
    /// reference inverse, the target is marked loaded once it points at owner.
    /// </summary>
    private static void ConnectInverse(
        object owner,
        INavigation inverse,
        object target,
        GraphLoadState state)
    {
        if (inverse.IsCollection)
        {
            if (GetCollectionAccessorOrThrow(inverse).Add(target, owner, true))
            {
                InvalidateEntityNavState(state, target, inverse);
            }
        }
        else
        {
            object? current = ReadNavigation(target, inverse);
            if (ReferenceEquals(current, owner))
            {
                GetOrCreateEntityNavStateSet(state, inverse, 1).Add(target);
                return;
            }

            // If target pointed at a different owner, target is first removed from that owner's
            // opposite navigation, so it does not appear under two owners.
            if (current is not null)
            {
                INavigation? oppositeOfInverse = inverse.Inverse;
                if (oppositeOfInverse is not null)
                {
                    DisconnectOppositeForInverseReassignment(
                        current,
                        oppositeOfInverse,
                        target,
                        state);
                }
            }

            SetReferenceDirect(target, inverse, owner);
            GetOrCreateEntityNavStateSet(state, inverse, 1).Add(target);
        }
    }

    /// <summary>
    /// Removes target from the navigation of its previous owner before target is moved to a new
    /// owner. The previous owner's loaded mark is cleared so a later include reloads it.
    /// </summary>
    private static void DisconnectOppositeForInverseReassignment(
        object oldOwner,
        INavigation opposite,
        object target,
        GraphLoadState state)
    {
        if (opposite.IsCollection)
        {
            if (GetCollectionAccessorOrThrow(opposite).Remove(oldOwner, target))
            {
                InvalidateEntityNavState(state, oldOwner, opposite);
            }
        }
        else if (ReferenceEquals(ReadNavigation(oldOwner, opposite), target))
        {
            SetReferenceDirect(oldOwner, opposite, null);
            InvalidateEntityNavState(state, oldOwner, opposite);
        }
    }

    /// <summary>
    /// Undoes the back-reference from target to owner when owner stops referencing target. Target's
    /// loaded mark for the inverse is dropped because its contents changed.
    /// </summary>
    private static void DisconnectInverse(
        object owner,
        INavigation inverse,
        object target,
        GraphLoadState state)
    {
        if (inverse.IsCollection)
        {
            if (GetCollectionAccessorOrThrow(inverse).Remove(target, owner))
            {
                InvalidateEntityNavState(state, target, inverse);
            }
        }
        else if (ReferenceEquals(ReadNavigation(target, inverse), owner))
        {
            SetReferenceDirect(target, inverse, null);
            InvalidateEntityNavState(state, target, inverse);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void SetReferenceDirect(object entity, INavigationBase nav, object? value)
        => GetNavigationSetterOrThrow(nav)(entity, value);

    /// <summary>
    /// Returns a cached setter for a navigation, using the member EF would write during
    /// materialization, which may be a backing field. When EF reports no such member, or none can
    /// be written, the sentinel is cached and every later call throws NotSupportedException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Action<object, object?> GetNavigationSetterOrThrow(INavigationBase nav)
    {
        Action<object, object?> setter = NavigationSetters.GetOrAdd(nav, static navigation =>
        {
            MemberInfo member;

            try
            {
                member = navigation.GetMemberInfo(forMaterialization: true, forSet: true);
            }
            catch (InvalidOperationException)
            {
                return MissingSetterSentinel;
            }

            return (member switch
            {
                PropertyInfo p => CreateSetterOrNull(p),
                FieldInfo f => CreateSetter(f),
                _ => null
            }) ?? MissingSetterSentinel;
        });

        if (ReferenceEquals(setter, MissingSetterSentinel))
        {
            throw new NotSupportedException(
                $"Navigation '{nav.Name}' on '{nav.DeclaringEntityType.ClrType.Name}' is not settable and has no writable backing field.");
        }

        return setter;
    }

    /// <summary>
    /// Cached per navigation. A navigation for which EF gives no accessor throws the first time it
    /// is needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static IClrCollectionAccessor GetCollectionAccessorOrThrow(INavigationBase nav)
        => NavigationCollectionAccessors.GetOrAdd(nav, static navigation =>
            navigation.GetCollectionAccessor()
            ?? throw new NotSupportedException(
                $"Collection navigation '{navigation.DeclaringEntityType.ClrType.Name}.{navigation.Name}' has no CLR collection accessor."));

    private static CollectionAdapter GetCollectionAdapter(
        Type runtimeType,
        Type elementType)
    {
        return CollectionAdapters.GetOrAdd(
            new CollectionAdapterKey(runtimeType, elementType),
            static key => CreateCollectionAdapter(key.RuntimeType, key.ElementType));
    }

    /// <summary>
    /// Builds add, clear and capacity operations for a runtime collection type. List&lt;T&gt; and
    /// HashSet&lt;T&gt; with T exactly the element type get compiled typed calls. Any
    /// ICollection&lt;T&gt; gets calls through that interface, and any other IList gets non-generic
    /// calls. Other types throw NotSupportedException.
    /// </summary>
    private static CollectionAdapter CreateCollectionAdapter(
        Type runtimeType,
        Type elementType)
    {
        // Concrete List<T>/HashSet<T> collections get compiled delegates
        // bound to the runtime type.
        if (runtimeType.IsGenericType)
        {
            Type runtimeDefinition = runtimeType.GetGenericTypeDefinition();
            if (runtimeType.GetGenericArguments()[0] == elementType &&
                (runtimeDefinition == typeof(List<>) ||
                 runtimeDefinition == typeof(HashSet<>)))
            {
                ParameterExpression collectionParameter =
                    Expression.Parameter(typeof(object), "c");
                ParameterExpression valueParameter =
                    Expression.Parameter(typeof(object), "v");
                ParameterExpression capacityParameter =
                    Expression.Parameter(typeof(int), "capacity");
                UnaryExpression typedCollection =
                    Expression.Convert(collectionParameter, runtimeType);

                MethodInfo clear = runtimeType.GetMethod("Clear", Type.EmptyTypes)!;
                MethodInfo add = runtimeType.GetMethod("Add", [elementType])!;
                // EnsureCapacity is resolved on the concrete runtime type.
                MethodInfo? ensureCapacity = runtimeType.GetMethod(
                    "EnsureCapacity",
                    [typeof(int)]);

                Action<object> typedClear = Expression.Lambda<Action<object>>(
                    Expression.Call(typedCollection, clear),
                    collectionParameter).Compile();
                Expression addBody = Expression.Call(
                    typedCollection,
                    add,
                    Expression.Convert(valueParameter, elementType));
                // HashSet<T>.Add returns bool, so its call is wrapped in a block ending in Empty
                // to fit Action; List<T>.Add already returns void.
                Action<object, object?> typedAdd = Expression.Lambda<Action<object, object?>>(
                    addBody.Type == typeof(void)
                        ? addBody
                        : Expression.Block(addBody, Expression.Empty()),
                    collectionParameter,
                    valueParameter).Compile();
                Action<object, int>? typedEnsureCapacity = null;
                if (ensureCapacity is not null)
                {
                    // Both List<T>.EnsureCapacity and HashSet<T>.EnsureCapacity return an int, so
                    // the call is wrapped the same way to become an Action.
                    Expression capacityBody = Expression.Call(
                        typedCollection,
                        ensureCapacity,
                        capacityParameter);
                    typedEnsureCapacity = Expression.Lambda<Action<object, int>>(
                        capacityBody.Type == typeof(void)
                            ? capacityBody
                            : Expression.Block(capacityBody, Expression.Empty()),
                        collectionParameter,
                        capacityParameter).Compile();
                }

                Action<object, object?>? sameRuntimeAddRange = null;
                // Only List<T> gets an AddRange, used by AssignCollection when the source list has
                // the same runtime type.
                if (runtimeDefinition == typeof(List<>))
                {
                    ParameterExpression sourceParameter =
                        Expression.Parameter(typeof(object), "source");
                    Type sourceType =
                        typeof(IEnumerable<>).MakeGenericType(elementType);
                    MethodInfo addRange = runtimeType.GetMethod("AddRange", [sourceType])!;
                    sameRuntimeAddRange =
                        Expression.Lambda<Action<object, object?>>(
                            Expression.Call(
                                typedCollection,
                                addRange,
                                Expression.Convert(sourceParameter, sourceType)),
                            collectionParameter,
                            sourceParameter)
                        .Compile();
                }

                return new CollectionAdapter
                {
                    Clear = typedClear,
                    Add = typedAdd,
                    EnsureCapacity = typedEnsureCapacity,
                    AddRangeSameRuntime = sameRuntimeAddRange,
                };
            }
        }

        // The interface path has no capacity or range operation, so AssignCollection adds items
        // one by one.
        Type genericCollection = typeof(ICollection<>).MakeGenericType(elementType);
        if (genericCollection.IsAssignableFrom(runtimeType))
        {
            ParameterExpression collectionParameter =
                Expression.Parameter(typeof(object), "c");
            ParameterExpression valueParameter =
                Expression.Parameter(typeof(object), "v");
            UnaryExpression typedCollection =
                Expression.Convert(collectionParameter, genericCollection);

            Action<object> clear = Expression.Lambda<Action<object>>(
                Expression.Call(
                    typedCollection,
                    genericCollection.GetMethod("Clear")!),
                collectionParameter).Compile();
            Action<object, object?> add = Expression.Lambda<Action<object, object?>>(
                Expression.Call(
                    typedCollection,
                    genericCollection.GetMethod("Add")!,
                    Expression.Convert(valueParameter, elementType)),
                collectionParameter,
                valueParameter).Compile();

            return new CollectionAdapter { Clear = clear, Add = add };
        }

        // A non-generic IList accepts any object, so no element cast is compiled.
        if (typeof(IList).IsAssignableFrom(runtimeType))
        {
            return new CollectionAdapter
            {
                Clear = static collection => ((IList)collection).Clear(),
                Add = static (collection, item) => ((IList)collection).Add(item),
            };
        }

        throw new NotSupportedException(
            $"Collection type '{runtimeType.FullName}' is not IList/ICollection<{elementType.Name}>.");
    }

    /// <summary>
    /// Cached compiled getter for a DTO member. Any member that is not a property or field throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Func<object, object?> GetGetter(MemberInfo member)
    {
        return MemberGetters.GetOrAdd(member, static m => m switch
        {
            PropertyInfo p => CreateGetter(p),
            FieldInfo f => CreateGetter(f),
            _ => throw new NotSupportedException($"Unsupported member type '{m.MemberType}'.")
        });
    }

    /// <summary>
    /// Returns null for members that cannot be written. The result, including the sentinel for no
    /// setter, is cached per member.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Action<object, object?>? TryGetSetter(MemberInfo member)
    {
        Action<object, object?> setter = MemberSetters.GetOrAdd(member, static m =>
        (m switch
        {
            PropertyInfo p => CreateSetterOrNull(p),
            FieldInfo f => CreateSetter(f),
            _ => null
        }) ?? MissingSetterSentinel);

        return ReferenceEquals(setter, MissingSetterSentinel) ? null : setter;
    }

    /// <summary>
    /// Compiles o =&gt; (object)((Declaring)o).Property, boxing value types. If building the
    /// expression fails, reflection's GetValue is used instead.
    /// </summary>
    private static Func<object, object?> CreateGetter(PropertyInfo property)
    {
        if (property.GetGetMethod(nonPublic: true) is null)
            throw new NotSupportedException($"Property '{property.Name}' has no getter.");

        try
        {
            ParameterExpression obj = Expression.Parameter(typeof(object), "o");
            Expression body = Expression.Convert(
                Expression.Property(
                    Expression.Convert(obj, property.DeclaringType!),
                    property),
                typeof(object));
            return Expression.Lambda<Func<object, object?>>(body, obj).Compile();
        }
        catch (Exception ex) when (ex is ArgumentException or InvalidOperationException or MemberAccessException)
        {
            return o => property.GetValue(o);
        }
    }

    private static Func<object, object?> CreateGetter(FieldInfo field)
    {
        try
        {
            ParameterExpression obj = Expression.Parameter(typeof(object), "o");
            Expression body = Expression.Convert(
                Expression.Field(
                    Expression.Convert(obj, field.DeclaringType!),
                    field),
                typeof(object));
            return Expression.Lambda<Func<object, object?>>(body, obj).Compile();
        }
        catch (Exception ex) when (ex is ArgumentException or InvalidOperationException or MemberAccessException)
        {
            return o => field.GetValue(o);
        }
    }

    /// <summary>
    /// Private setters count, because the setter is looked up with nonPublic. A property with no
    /// setter at all returns null, and callers cache the sentinel in its place.
    /// </summary>
    private static Action<object, object?>? CreateSetterOrNull(PropertyInfo property)
    {
        if (property.GetSetMethod(nonPublic: true) is null) return null;

        try
        {
            ParameterExpression obj = Expression.Parameter(typeof(object), "o");
            ParameterExpression value = Expression.Parameter(typeof(object), "v");

            Expression body = Expression.Assign(
                Expression.Property(Expression.Convert(obj, property.DeclaringType!), property),
                Expression.Convert(value, property.PropertyType));

            return Expression.Lambda<Action<object, object?>>(body, obj, value).Compile();
        }
        catch (Exception ex) when (ex is ArgumentException or InvalidOperationException or MemberAccessException)
        {
            return (o, v) => property.SetValue(o, v);
        }
    }

    private static Action<object, object?> CreateSetter(FieldInfo field)
    {
        // init-only / readonly backing fields cannot be assigned via expression trees.
        if (!field.IsInitOnly)
        {
            try
            {
                ParameterExpression obj = Expression.Parameter(typeof(object), "o");
                ParameterExpression value = Expression.Parameter(typeof(object), "v");

                Expression body = Expression.Assign(
                    Expression.Field(Expression.Convert(obj, field.DeclaringType!), field),
                    Expression.Convert(value, field.FieldType));

                return Expression.Lambda<Action<object, object?>>(body, obj, value).Compile();
            }
            catch (Exception ex) when (ex is ArgumentException or InvalidOperationException or MemberAccessException)
            {
                // Fall through to reflection.
            }
        }

        return (o, v) => field.SetValue(o, v);
    }

    /// <summary>
    /// Returns the declared type of a property or field, used to find the target entity type and
    /// the key type of DTO members.
    /// </summary>
    private static Type GetDeclaredMemberType(MemberInfo member) => member switch
    {
        PropertyInfo p => p.PropertyType,
        FieldInfo f => f.FieldType,
        _ => throw new NotSupportedException($"Unsupported member type '{member.MemberType}'.")
    };

    // -------------------------------------------------------------------------
    // Dynamic query helpers
    // -------------------------------------------------------------------------

    private static IQueryable CreateBaseQuery(
        DbContext db,
        Type clrType,
        GraphLoadState state)
    {
        IQueryable source = GetQueryableSet(db, clrType);
        Func<IQueryable, IQueryable> decorator = QueryDecorators.GetOrAdd(
            clrType,
            static type =>
            {
                MethodInfo method = DecorateQueryCoreMethod.MakeGenericMethod(type);
                return (Func<IQueryable, IQueryable>)Delegate.CreateDelegate(
                    typeof(Func<IQueryable, IQueryable>),
                    method);
            });
        source = decorator(source);

        if (state.IncludeDeleted)
        {
            Func<IQueryable, IQueryable> includeDeleted = IncludeDeletedQueryDecorators.GetOrAdd(
                clrType,
                static type =>
                {
                    MethodInfo method = DecorateIncludeDeletedCoreMethod.MakeGenericMethod(type);
                    return (Func<IQueryable, IQueryable>)Delegate.CreateDelegate(
                        typeof(Func<IQueryable, IQueryable>),
                        method);
                });
            return includeDeleted(source);
        }

        return source;
    }

    /// <summary>
    /// Compiled db =&gt; (IQueryable)db.Set&lt;T&gt;() per CLR type, so no generic reflection runs
    /// per query.
    /// </summary>
    private static IQueryable GetQueryableSet(DbContext db, Type entityClrType)
        => SetFactories.GetOrAdd(entityClrType, static type =>
        {
            ParameterExpression contextParameter =
                Expression.Parameter(typeof(DbContext), "db");
            MethodInfo setMethod = DbContextSetGeneric0.MakeGenericMethod(type);
            return Expression.Lambda<Func<DbContext, IQueryable>>(
                Expression.Convert(
                    Expression.Call(contextParameter, setMethod),
                    typeof(IQueryable)),
                contextParameter).Compile();
        })(db);

    private static IQueryable DecorateQueryCore<T>(IQueryable source) where T : class
        => ((IQueryable<T>)source).AsNoTracking().IgnoreAutoIncludes();

    private static IQueryable DecorateIncludeDeletedCore<T>(IQueryable source) where T : class
        => ((IQueryable<T>)source).IgnoreQueryFilters();

    /// <summary>
    /// Converts a key value to the target type or throws InvalidCastException. Strings are parsed
    /// as enum names without regard to case, so "active" can become an enum member, and numbers
    /// become enums by value. Strings parse to Guid. Other cases use Convert.ChangeType with the
    /// invariant culture, so a long 5 becomes an int 5, while a long 5,000,000,000 overflows and
    /// throws.
    /// </summary>
    private static object? ConvertToTypeOrThrow(object? value, Type targetType)
    {
        if (value is null)
        {
            return null;
        }

        Type typed = Nullable.GetUnderlyingType(targetType) ?? targetType;
        Type source = value.GetType();
        if (source == typed || typed.IsInstanceOfType(value))
        {
            return value;
        }
        if (typed.IsEnum)
        {
            if (value is string text)
            {
                return Enum.Parse(typed, text, ignoreCase: true);
            }

            return Enum.ToObject(typed, value);
        }
        if (typed == typeof(Guid))
        {
            if (value is Guid guid)
            {
                return guid;
            }
            if (value is string text)
            {
                return Guid.Parse(text);
            }
        }

        try
        {
            return Convert.ChangeType(value, typed, CultureInfo.InvariantCulture);
        }
        catch (Exception ex) when (ex is InvalidCastException or FormatException or OverflowException)
        {
            throw new InvalidCastException(
                $"Cannot convert value of type '{source.FullName}' to '{typed.FullName}'.",
                ex);
        }
    }

    /// <summary>
    /// One key is filtered with plain equality and several with an IN-style Contains over that
    /// window of the list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static IQueryable ApplyKeyPredicate(
        IQueryable source,
        Type elementType,
        IProperty prop,
        List<object?> values,
        int offset,
        int count)
    {
        return count == 1
            ? ApplySingleKey(source, elementType, prop, values[offset])
            : ApplyContains(source, elementType, prop, values, offset, count);
    }

    /// <summary>
    /// Filters rows where the property equals a single value. The value sits in a field of a holder
    /// object, so the predicate reads it like a captured variable, which EF Core sends as a
    /// parameter. Key types outside the scalar list go through a one-element Contains instead.
    /// </summary>
    private static IQueryable ApplySingleKey(
        IQueryable source,
        Type elementType,
        IProperty prop,
        object? value)
    {
        MemberInfo member = prop.PropertyInfo as MemberInfo
            ?? prop.FieldInfo
            ?? throw new NotSupportedException(
                $"Shadow property '{elementType.Name}.{prop.Name}' is not supported in relationship queries.");

        ParameterExpression parameter = Expression.Parameter(elementType, "e");
        MemberExpression property = (member switch
        {
            PropertyInfo p => Expression.Property(parameter, p),
            FieldInfo f => Expression.Field(parameter, f),
            _ => throw new NotSupportedException()
        });

        Type propertyType = property.Type;
        Type nonNullableType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
        if (!CanUseScalarEquality(nonNullableType))
        {
            return ApplyContains(source, elementType, prop, [value], 0, 1);
        }

        // The value is converted to the property's non-nullable type before it is stored, so an
        // int column compares against an int holder.
        object? typedValue = nonNullableType.IsInstanceOfType(value)
            ? value
            : ConvertToTypeOrThrow(value, nonNullableType);
        object holder = CreateScalarHolder(nonNullableType, typedValue!);
        MemberExpression rightTyped = Expression.Field(
            Expression.Constant(holder),
            GetScalarHolderValueField(nonNullableType));

        // The holder field has the non-nullable type; convert it when the
        // property is nullable so both sides of the equality match.
        Expression rightExpression = propertyType == nonNullableType
            ? rightTyped
            : Expression.Convert(rightTyped, propertyType);
        BinaryExpression body = Expression.Equal(property, rightExpression);
        return ApplyWhere(source, elementType, Expression.Lambda(body, parameter));
    }

    /// <summary>
    /// Key types that are compared with a plain == predicate. Every other type, such as byte[], is
    /// filtered through Contains.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool CanUseScalarEquality(Type type)
        => type.IsEnum ||
           type.IsPrimitive ||
           type == typeof(string) ||
           type == typeof(Guid) ||
           type == typeof(decimal) ||
           type == typeof(DateTime) ||
           type == typeof(DateTimeOffset) ||
           type == typeof(DateOnly) ||
           type == typeof(TimeOnly) ||
           type == typeof(TimeSpan);

    /// <summary>
    /// Builds e =&gt; keys.Contains(e.Key) over a typed array holding the window values[offset ..
    /// offset + count). For a nullable column it builds e =&gt; e.Key.HasValue &amp;&amp;
    /// keys.Contains(e.Key.Value), so the array can use the non-nullable element type. For example,
    /// an int? foreign key with keys 1, 2 and 3 uses an int[] of three items.
    /// </summary>
    private static IQueryable ApplyContains(
        IQueryable source,
        Type elementType,
        IProperty prop,
        List<object?> values,
        int offset,
        int count)
    {
        ParameterExpression parameter = Expression.Parameter(elementType, "e");
        MemberInfo member = prop.PropertyInfo as MemberInfo
            ?? prop.FieldInfo
            ?? throw new NotSupportedException(
                $"Shadow property '{elementType.Name}.{prop.Name}' is not supported in relationship queries.");
        Expression property = (member switch
        {
            PropertyInfo p => Expression.Property(parameter, p),
            FieldInfo f => Expression.Field(parameter, f),
            _ => throw new NotSupportedException()
        });

        Type propertyType = property.Type;
        Type? nullableUnderlying = Nullable.GetUnderlyingType(propertyType);
        Type nonNullableType = nullableUnderlying ?? propertyType;

        Array typedList = CreateTypedArray(values, offset, count, nonNullableType);

        // Reference the typed key array through a field of a holder object,
        // so the query sees it as a captured variable.
        MemberExpression captured = Expression.Field(
            Expression.Constant(CreateArrayHolder(nonNullableType, typedList)),
            GetArrayHolderValueField(nonNullableType));

        Expression body;
        if (nullableUnderlying != null)
        {
            // Nullable columns are tested with HasValue before their Value is
            // looked up in the key array.
            MemberExpression hasValue = Expression.Property(property, nameof(Nullable<int>.HasValue));
            MemberExpression valueProp = Expression.Property(property, nameof(Nullable<int>.Value));
            MethodCallExpression containsValue = Expression.Call(
                EnumerableContainsMethods.GetOrAdd(
                    nonNullableType,
                    static type => EnumerableContains2.MakeGenericMethod(type)),
                captured,
                valueProp);
            body = Expression.AndAlso(hasValue, containsValue);
        }
        else
        {
            body = Expression.Call(
                EnumerableContainsMethods.GetOrAdd(
                    nonNullableType,
                    static type => EnumerableContains2.MakeGenericMethod(type)),
                captured,
                propertyType == nonNullableType ? property : Expression.Convert(property, nonNullableType));
        }

        return ApplyWhere(
            source,
            elementType,
            Expression.Lambda(body, parameter));
    }

    /// <summary>
    /// Applies Queryable.Where&lt;T&gt; through a delegate compiled once per element type. Callers
    /// pass an untyped IQueryable and LambdaExpression, which are cast back to their typed forms.
    /// </summary>
    private static IQueryable ApplyWhere(
        IQueryable source,
        Type elementType,
        LambdaExpression predicate)
    {
        return WhereFactories.GetOrAdd(elementType, static type =>
        {
            ParameterExpression sourceParameter =
                Expression.Parameter(typeof(IQueryable), "s");
            ParameterExpression predicateParameter =
                Expression.Parameter(typeof(LambdaExpression), "p");

            Type typedQueryable =
                typeof(IQueryable<>).MakeGenericType(type);
            Type typedPredicate =
                typeof(Expression<>).MakeGenericType(
                    typeof(Func<,>).MakeGenericType(type, typeof(bool)));

            return Expression.Lambda<Func<IQueryable, LambdaExpression, IQueryable>>(
                Expression.Convert(
                    Expression.Call(
                        QueryableWhere.MakeGenericMethod(type),
                        Expression.Convert(sourceParameter, typedQueryable),
                        Expression.Convert(predicateParameter, typedPredicate)),
                    typeof(IQueryable)),
                sourceParameter,
                predicateParameter).Compile();
        })(source, predicate);
    }

    /// <summary>
    /// Copies the key window into a T[] of the column's type through a cached typed delegate,
    /// converting any value that is not already a T.
    /// </summary>
    private static Array CreateTypedArray(
        List<object?> values,
        int offset,
        int count,
        Type elementType)
        => TypedArrayFactories.GetOrAdd(
            elementType,
            static type =>
            {
                MethodInfo method = CreateTypedArrayCoreMethod.MakeGenericMethod(type);
                return (Func<List<object?>, int, int, Array>)Delegate.CreateDelegate(
                    typeof(Func<List<object?>, int, int, Array>),
                    method);
            })(values, offset, count);

    private static Array CreateTypedArrayCore<T>(List<object?> values, int offset, int count)
    {
        // Every slot is overwritten by the conversion loop, so the array
        // storage need not be zeroed first.
        T[] array = GC.AllocateUninitializedArray<T>(count, pinned: false);
        for (int i = 0; i < count; i++)
        {
            object? value = values[offset + i];
            array[i] = value is T typed ? typed : (T)ConvertToTypeOrThrow(value, typeof(T))!;
        }
        return array;
    }

    private static object CreateScalarHolder(Type elementType, object value)
        => ScalarHolderFactories.GetOrAdd(
            elementType,
            static type =>
            {
                MethodInfo method = CreateScalarHolderCoreMethod.MakeGenericMethod(type);
                return (Func<object, object>)Delegate.CreateDelegate(
                    typeof(Func<object, object>),
                    method);
            })(value);

    /// <summary>
    /// The typed holder keeps the key in a field whose type is the key type, so the equality
    /// expression needs no conversion on that side.
    /// </summary>
    private static object CreateScalarHolderCore<T>(object value)
        => new ScalarHolder<T>((T)value);

    private static FieldInfo GetScalarHolderValueField(Type elementType)
        => ScalarHolderValueFields.GetOrAdd(
            elementType,
            static type => typeof(ScalarHolder<>).MakeGenericType(type).GetField(nameof(ScalarHolder<int>.Value))!);

    /// <summary>
    /// Value is a public field so that Expression.Field can reference it when the predicate is
    /// built.
    /// </summary>
    private sealed class ScalarHolder<T>(T value)
    {
        public T Value = value;
    }

    /// <summary>
    /// Constructs ArrayHolder&lt;T&gt; through a compiled constructor call that casts the untyped
    /// Array to T[].
    /// </summary>
    private static object CreateArrayHolder(Type elementType, Array values)
        => ArrayHolderFactories.GetOrAdd(
            elementType,
            static type =>
            {
                Type holderType = typeof(ArrayHolder<>).MakeGenericType(type);
                Type arrayType = type.MakeArrayType();
                ConstructorInfo constructor = holderType.GetConstructor([arrayType])!;
                ParameterExpression arrayParameter =
                    Expression.Parameter(typeof(Array), "a");
                return Expression.Lambda<Func<Array, object>>(
                    Expression.Convert(
                        Expression.New(
                            constructor,
                            Expression.Convert(arrayParameter, arrayType)),
                        typeof(object)),
                    arrayParameter).Compile();
            })(values);

    private static FieldInfo GetArrayHolderValueField(Type elementType)
        => ArrayHolderValueFields.GetOrAdd(
            elementType,
            static type => typeof(ArrayHolder<>).MakeGenericType(type).GetField(nameof(ArrayHolder<int>.Values))!);

    /// <summary>
    /// Values is a public field, read by the Contains expression as the source collection.
    /// </summary>
    private sealed class ArrayHolder<T>(T[] values)
    {
        public T[] Values = values;
    }

    /// <summary>
    /// Runs the query through a delegate bound to ToObjectListCore&lt;T&gt; for the element type,
    /// so the typed ToListAsync runs without reflection per call.
    /// </summary>
    private static Task<IReadOnlyList<object>> ToObjectListAsync(
        IQueryable query,
        Type elementType,
        CancellationToken ct)
    {
        return ToObjectListFactories.GetOrAdd(elementType, static type =>
        {
            MethodInfo method = ToObjectListCoreMethod.MakeGenericMethod(type);
            return (Func<IQueryable, CancellationToken, Task<IReadOnlyList<object>>>)
                Delegate.CreateDelegate(
                    typeof(Func<IQueryable, CancellationToken, Task<IReadOnlyList<object>>>),
                    method);
        })(query, ct);
    }

    private static Task<IReadOnlyList<object>> ToObjectListCore<T>(IQueryable query, CancellationToken ct) where T : class
        => ToObjectListCoreImpl((IQueryable<T>)query, ct);

    /// <summary>
    /// Returns the shared empty list for no rows. Otherwise the List&lt;T&gt; itself is returned as
    /// IReadOnlyList&lt;object&gt;, which covariance allows because T is a class, and
    /// CanonicalizeResultList may later write canonical instances into it.
    /// </summary>
    private static async Task<IReadOnlyList<object>> ToObjectListCoreImpl<T>(IQueryable<T> query, CancellationToken ct) where T : class
    {
        List<T> rows = await query.ToListAsync(ct).ConfigureAwait(false);
        if (rows.Count == 0)
            return EmptyObjects;

        return rows;
    }
}
