/*
 * Wraps a production run supply entity so a UI can bind to it: setters write through to the entity
 * and raise change notifications, including for derived values that depend on them. The
 * constructor wraps each child batch entity in a batch model and parses the entity's
 * comma-separated zone string into a sorted, de-duplicated ZoneIds list. After that, any change to
 * ZoneIds rewrites that string. A subscription on the owning run's active supplies and their batch
 * lists re-announces the current batch and code properties; it is held in _disposables. Most
 * computed values are recalculated on each read from ZoneIds and the owning run.
 */
using System.Collections.ObjectModel;
using DynamicData;
using DynamicData.Binding;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Models;

public class ProductionRunSupplyModel : BaseEntityModel<ProductionRunSupply>
{
    public ProductionRunModel ProductionRun { get; private set; }

    public ObservableCollection<ProductionRunSupplyBatchModel> ProductionRunSupplyBatches { get; set; } = [];

    public ObservableCollection<string> ZoneIds { get; } = [];

    public ProductionRunSupplyModel(ProductionRunSupply productionRunSupply, ProductionRunModel productionRunModel)
        : base(productionRunSupply)
    {
        ProductionRun = productionRunModel;

        // A missing batch list is replaced with an empty one before syncing, so SyncCollection
        // gets a list; each entity becomes a batch model that points back at this supply.
        productionRunSupply.ProductionRunSupplyBatches ??= new List<ProductionRunSupplyBatch>();
        this.SyncCollection(productionRunSupply.ProductionRunSupplyBatches, ProductionRunSupplyBatches,
            e => new ProductionRunSupplyBatchModel(e, this), null, null);

        // Empty entries are dropped and entries are trimmed before de-duplicating, e.g. "B, A,,A"
        // becomes A, B.
        var zoneIds = productionRunSupply.ZonesStr
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Distinct()
            .OrderBy(z => z)
            .ToList();
        ZoneIds.Clear();
        foreach (var zoneId in zoneIds)
        {
            ZoneIds.Add(zoneId);
        }
        // The handler is attached only after the initial fill, so loading neither rewrites
        // ZonesStr nor raises notifications.
        ZoneIds.CollectionChanged += ZoneIds_CollectionChanged;

        // Adding or removing active supplies, toggling their IsActive, or changing a batch's
        // ProductionRunSupplyId re-raises the four current-batch properties. Those properties are
        // computed from the run on each read and would otherwise go stale in bindings.
        _disposables.Add(ProductionRun.ActiveProductionRunSupplies
            .ToObservableChangeSet()
            .AutoRefresh(b => b.IsActive)
            .MergeMany(b => b.ProductionRunSupplyBatches
                .ToObservableChangeSet()
                .AutoRefresh(l => l.ProductionRunSupplyId))
            .Subscribe(_ =>
            {
                OnPropertyChanged(nameof(CurrentProductionRunSupplyBatch));
                OnPropertyChanged(nameof(CurrentProductionBatch));
                OnPropertyChanged(nameof(CurrentTradeLotCodes));
                OnPropertyChanged(nameof(CurrentBatchCodes));
            }));
    }

    #region Computed

    public string ScopeGroupLabel => ProductionRun.GetScopeGroupLabelForZones(ZoneIds.ToList());

    public List<EggGraderZone> Zones => ProductionRun.GetZonesFromZoneIds(ZoneIds.ToList());

    public List<int> Tracks => Zones.SelectMany(z => z.Tracks).ToList();

    /// <summary>
    /// Manual zones contribute lane numbers prefixed with M, other zones their track numbers; a
    /// manual zone with lanes 1, 2 and an automatic zone with tracks 5, 6 give "M1, M2, 5, 6".
    /// </summary>
    public string TracksStr => string.Join(", ", Zones.SelectMany(z => z.IsManual
        ? z.Lanes.Select(l => $"M{l}")
        : z.Tracks.Select(t => t.ToString())));

    /// <summary>
    /// ZoneIds itself may hold duplicates in any order, but the stored string is always sorted and
    /// unique: ZoneIds [B, A, B] gives "A,B". IsManual and the code strings depend on the zones, so
    /// they are announced too.
    /// </summary>
    private void ZoneIds_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Compute the sorted unique list once and reuse it
        var sorted = ZoneIds.Distinct().OrderBy(z => z).ToList();
        ZonesStr = string.Join(',', sorted);
        OnPropertyChanged(nameof(IsManual));
        OnPropertyChanged(nameof(CurrentTradeLotCodes));
        OnPropertyChanged(nameof(CurrentBatchCodes));
    }

    #endregion Computed

    #region Entity properties

    public Guid? Id => _entity.Id;

    public Guid? ProductionRunId { get => _entity.ProductionRunId;
        private set => SetProperty(_entity.ProductionRunId, value, _entity, (u, n) => u.ProductionRunId = n); }

    public int MobaId { get => _entity.MobaId; set => SetProperty(_entity.MobaId, value, _entity, (u, n) => u.MobaId = n); }

    /// <summary>
    /// Lay date of the eggs.
    /// </summary>
    public DateTime? LayDate { get => _entity.LayDate; set {
        // BestBeforeDate is derived from LayDate, so it is announced as well.
        SetProperty(_entity.LayDate, value, _entity, (u, n) => u.LayDate = n);
        OnPropertyChanged(nameof(BestBeforeDate));
    }}

    /// <summary>
    /// Indicates how the eggs are transported.
    /// </summary>
    public InfeedTypeCode? InfeedTypeCode { get => _entity.InfeedTypeCode; set => SetProperty(_entity.InfeedTypeCode, value, _entity, (u, n) => u.InfeedTypeCode = n); }

    public Guid? PavillionId { get => _entity.PavillionId;
        private set => SetProperty(_entity.PavillionId, value, _entity, (u, n) => u.PavillionId = n); }

    public Guid? SupplierId { get => _entity.SupplierId;
        private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n); }

    public Guid? LotId { get => _entity.LotId;
        private set => SetProperty(_entity.LotId, value, _entity, (u, n) => u.LotId = n); }

    public bool IsNext { get => _entity.IsNext; set {
        SetProperty(_entity.IsNext, value, _entity, (u, n) => u.IsNext = n);
        // IsActive is false while IsNext is true, so it is re-announced.
        OnPropertyChanged(nameof(IsActive));
    }}

    public int SortOrder { get => _entity.SortOrder; set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n); }

    public Guid? EggProducerSiteId { get => _entity.EggProducerSiteId;
        private set => SetProperty(_entity.EggProducerSiteId, value, _entity, (u, n) => u.EggProducerSiteId = n); }

    public string ZonesStr { get => _entity.ZonesStr;
        private set => SetProperty(_entity.ZonesStr, value, _entity, (u, n) => u.ZonesStr = n); }

    public Guid? ProductionRunSupplyStatusId { get => _entity.ProductionRunSupplyStatusId;
        private set => SetProperty(_entity.ProductionRunSupplyStatusId, value, _entity, (u, n) => u.ProductionRunSupplyStatusId = n); }

    public Location? Pavillion { get => _entity.Pavillion;
        // Setting a navigation property also sets its id; assigning null clears the id.
        set { SetProperty(_entity.Pavillion, value, _entity, (u, n) => u.Pavillion = n); PavillionId = value?.Id; } }

    public Supplier? Supplier { get => _entity.Supplier;
        set { SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n); SupplierId = value?.Id; } }

    public EggProducerSite? EggProducerSite { get => _entity.EggProducerSite;
        set { SetProperty(_entity.EggProducerSite, value, _entity, (u, n) => u.EggProducerSite = n); EggProducerSiteId = value?.Id; } }

    public ProductionRunSupplyStatus? ProductionRunSupplyStatus { get => _entity.ProductionRunSupplyStatus;
        set { SetProperty(_entity.ProductionRunSupplyStatus, value, _entity, (u, n) => u.ProductionRunSupplyStatus = n);
              ProductionRunSupplyStatusId = value?.Id;
              OnPropertyChanged(nameof(IsActive));
              OnPropertyChanged(nameof(IsFinished));
              OnPropertyChanged(nameof(IsOperational)); } }

    #endregion Entity properties

    #region ValueObject proxies

    public InfeedType? InfeedType
    {
        // Only the code is stored on the entity; the value object is rebuilt from it on each read.
        get => InfeedTypeCode is { } code ? InfeedType.FromCode(code) : null;
        set => SetProperty(_entity.InfeedTypeCode, value?.Code, _entity, (u, n) => u.InfeedTypeCode = n);
    }

    public EggOrigin? EggOrigin
    {
        // An origin exists only when a producer site is set; location and supplier may still be
        // null inside it.
        get => EggProducerSite != null
            ? new EggOrigin { EggProducerSite = EggProducerSite, Location = Pavillion, Supplier = Supplier }
            : null;
        set
        {
            // Each assignment goes through the property setters, so the matching ids are updated
            // too; a null origin clears all three.
            EggProducerSite = value?.EggProducerSite;
            Pavillion = value?.Location;
            Supplier = value?.Supplier;
            OnPropertyChanged();
        }
    }

    #endregion ValueObject proxies

    #region Computed / DB-driven state

    /// <summary>
    /// A supply marked as next is not active even when its status code is "active".
    /// </summary>
    public bool IsActive => !IsNext && ProductionRunSupplyStatus?.Code == "active";

    public bool IsFinished => ProductionRunSupplyStatus?.Code == "finished";

    public bool IsOperational => ProductionRunSupplyStatus?.Code is "active" or "waiting";

    public ProductionBatchModel? ActiveProductionBatch
    {
        get
        {
            // Only batches whose scope overlaps this supply's zones count. Take(2) is enough to
            // tell one batch from several. Zero or more than one distinct active batch gives null,
            // so an ambiguous state never picks one arbitrarily.
            var activeBatches = ProductionRunSupplyBatches
                .Where(x => x.ProductionBatch != null && x.ProductionBatch.IsActive)
                .Where(x => x.ScopeZoneIds.Any(ZoneIds.Contains))
                .Select(x => x.ProductionBatch!)
                .DistinctBy(x => x.Id)
                .Take(2)
                .ToList();

            return activeBatches.Count == 1 ? activeBatches[0] : null;
        }
    }

    /// <summary>
    /// Blank codes are skipped and repeats removed; codes "L1", "", "L1", "L2" give "L1 / L2".
    /// </summary>
    public string CurrentTradeLotCodes => string.Join(" / ",
        ProductionRun.GetActiveProductionBatchesForZones(ZoneIds.ToList())
            .Select(batch => batch.TradeLotCode)
            .Where(code => !string.IsNullOrWhiteSpace(code))
            .Distinct());

    public string CurrentBatchCodes => string.Join(" / ",
        ProductionRun.GetActiveProductionBatchesForZones(ZoneIds.ToList())
            .Select(batch => batch.BatchCode)
            .Where(code => !string.IsNullOrWhiteSpace(code))
            .Distinct());

    public ProductionBatchModel? CurrentProductionBatch => CurrentProductionRunSupplyBatch?.ProductionBatch;

    public ProductionRunSupplyBatchModel? CurrentProductionRunSupplyBatch
    {
        get
        {
            // Searches the run's active batches for links back to this supply whose scope overlaps
            // its zones. The result is a link only when exactly one matches, otherwise null.
            var currentBatches = ProductionRun.ActiveProductionBatches
                .SelectMany(x => x.ProductionRunSupplyBatches)
                .Where(x => x.ProductionRunSupplyId == Id)
                .Where(x => x.ScopeZoneIds.Any(ZoneIds.Contains))
                .Take(2)
                .ToList();

            return currentBatches.Count == 1 ? currentBatches[0] : null;
        }
    }

    // Best before date (= lay date + 28 days).
    public DateTime? BestBeforeDate => LayDate?.AddDays(28);

    public EggProductionSystem? EggProductionSystem => EggProducerSite?.EggProductionSystem;

    /// <summary>
    /// True if at least one selected zone is manual; this also decides the M-prefixed lanes in
    /// TracksStr.
    /// </summary>
    public bool IsManual => Zones.Any(z => z.IsManual);

    #endregion Computed / DB-driven state
}
