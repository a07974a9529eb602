using System.Collections.ObjectModel;
using DynamicData;
using DynamicData.Binding;
using Bralebex.Core.Dtos;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a production run with its batches, products and supplies as
/// models, and the zone, partition and lane queries over them.
/// </summary>
public class ProductionRunModel : BaseEntityModel<ProductionRun>
{
    public ObservableCollection<ProductionBatchModel> ProductionBatches { get; } = [];

    public ObservableCollection<ProductionRunProductModel> ProductionRunProducts { get; } = [];

    public ObservableCollection<ProductionRunSupplyModel> ProductionRunSupplies { get; } = [];

    private readonly ReadOnlyObservableCollection<ProductionRunSupplyModel> _activeProductionRunSupplies;

    /// <summary>
    /// Supplies that are active now; follows status and IsNext changes of the supplies.
    /// </summary>
    public ReadOnlyObservableCollection<ProductionRunSupplyModel> ActiveProductionRunSupplies => _activeProductionRunSupplies;

    public ProductionRunModel() : this(new ProductionRun()) { }

    public ProductionRunModel(ProductionRun productionRun) : base(productionRun)
    {
        // Bound before the supplies are filled: each supply model subscribes to this collection
        // while it is built.
        _disposables.Add(ProductionRunSupplies
            .ToObservableChangeSet()
            .AutoRefresh(s => s.IsActive)
            .Filter(s => s.IsActive)
            .Bind(out _activeProductionRunSupplies)
            .Subscribe());

        productionRun.ProductionBatches ??= [];
        SyncCollection(productionRun.ProductionBatches, ProductionBatches, e => new ProductionBatchModel(e, this));

        productionRun.ProductionRunProducts ??= [];
        SyncCollection(productionRun.ProductionRunProducts, ProductionRunProducts, e => new ProductionRunProductModel(e, this));

        productionRun.ProductionRunSupplies ??= [];
        SyncCollection(productionRun.ProductionRunSupplies, ProductionRunSupplies, e => new ProductionRunSupplyModel(e, this));
    }

    public Guid? Id => _entity.Id;
    public Guid? OriginLocationId => _entity.OriginLocationId;
    public EggGrader? EggGrader => _entity.EggGrader;
    public Location? OriginLocation => _entity.OriginLocation;
    public Location? PackingCenterLocation => _entity.PackingCenterLocation;

    private EggGraderModel? _eggGraderModel;

    /// <summary>
    /// The run's grader as a model, for its zones and lanes; built on first use.
    /// </summary>
    private EggGraderModel EggGraderModel => _eggGraderModel ??= new(_entity.EggGrader ?? new EggGrader());

    /// <summary>
    /// Lane numbers of the grader's manual lanes.
    /// </summary>
    internal HashSet<int> ManualLanes => EggGraderModel.Lanes.Where(l => l.IsManual).Select(l => l.LaneNum).ToHashSet();

    public List<ProductionBatchModel> ActiveProductionBatches => ProductionBatches.Where(b => b.IsActive).ToList();

    /// <summary>
    /// The grader's zones with the given ids, in the grader's zone order.
    /// </summary>
    public List<EggGraderZone> GetZonesFromZoneIds(List<string> zoneIds) =>
        EggGraderModel.Zones.Where(z => zoneIds.Contains(z.Id)).ToList();

    /// <summary>
    /// The grader's zones grouped into partitions.
    /// </summary>
    private List<EggGraderPartition> Partitions => EggGraderPartition.FromZones(EggGraderModel.Zones);

    /// <summary>
    /// Label of the partitions the zones belong to, e.g. "1,2 / M".
    /// </summary>
    public string GetScopeGroupLabelForZones(List<string> zoneIds) =>
        string.Join(" / ", PartitionsForZones(zoneIds).Select(p => p.ZonesText));

    /// <summary>
    /// Active batches with a supply link whose zones overlap the given zones.
    /// </summary>
    public List<ProductionBatchModel> GetActiveProductionBatchesForZones(List<string> zoneIds) =>
        ActiveProductionBatches
            .Where(b => b.ProductionRunSupplyBatches.Any(sb => sb.ScopeZoneIds.Any(zoneIds.Contains)))
            .ToList();

    /// <summary>
    /// Partitions that the batch serves now, through the zones of its supply links.
    /// </summary>
    public List<EggGraderPartition> GetCurrentPartitionsForBatch(ProductionBatchModel productionBatch) =>
        PartitionsForZones(productionBatch.ProductionRunSupplyBatches.SelectMany(sb => sb.ScopeZoneIds).ToList());

    /// <summary>
    /// Active or waiting supplies that feed a zone of the given partitions.
    /// </summary>
    public List<ProductionRunSupplyModel> SuppliesInScope(IEnumerable<EggGraderPartition> partitions)
    {
        var zoneIds = partitions.SelectMany(p => p.Zones).Select(z => z.Id).ToHashSet(StringComparer.Ordinal);
        return ProductionRunSupplies.Where(s => s.IsOperational && s.ZoneIds.Any(zoneIds.Contains)).ToList();
    }

    /// <summary>
    /// What activating the supply changes, one entry per partition it feeds: the batch serving
    /// the partition now (when exactly one active batch does), whether the supply's eggs differ in
    /// production system or producer from that batch, and the partition's zones the supply takes.
    /// </summary>
    public List<SupplyActivationTransition> GetSupplyActivationTransitions(ProductionRunSupplyModel supply)
    {
        var transitions = new List<SupplyActivationTransition>();
        foreach (var partition in PartitionsForZones(supply.ZoneIds.ToList()))
        {
            var partitionZoneIds = partition.Zones.Select(z => z.Id).ToHashSet(StringComparer.Ordinal);
            var currentBatches = ActiveProductionBatches
                .Where(b => b.ProductionRunSupplyBatches.Any(sb => sb.ScopeZoneIds.Any(partitionZoneIds.Contains)))
                .Take(2)
                .ToList();
            var currentBatch = currentBatches.Count == 1 ? currentBatches[0] : null;

            var changesIdentity = currentBatch != null
                && (currentBatch.EggProductionSystemId != supply.EggProductionSystem?.Id
                    || !string.Equals(currentBatch.EggProducerCode ?? string.Empty, supply.GetEntity().EggProducerCode ?? string.Empty, StringComparison.OrdinalIgnoreCase));

            transitions.Add(new SupplyActivationTransition
            {
                Partition = partition,
                CurrentProductionBatch = currentBatch,
                ChangesProductionIdentity = changesIdentity,
                OutgoingZoneIds = supply.ZoneIds.Where(partitionZoneIds.Contains).ToList(),
            });
        }

        return transitions;
    }

    /// <summary>
    /// For every lane of a product in progress that an active batch covers: what the lane packs
    /// now, for the grader's lane display.
    /// </summary>
    public List<LaneOutputDto> GetLaneOutputs()
    {
        var outputs = new List<LaneOutputDto>();
        foreach (var product in ProductionRunProducts.Where(p => p.ProductionState?.Code == ProductionState.InProgressCode))
        {
            foreach (var lane in product.Lanes.OrderBy(l => l))
            {
                var batch = product.ProductionRunProductBatches
                    .Where(pb => pb.ProductionBatch?.IsActive == true && pb.ScopeLanes.Contains(lane))
                    .Select(pb => pb.ProductionBatch!)
                    .FirstOrDefault();
                if (batch == null)
                    continue;

                var eggSize = product.Product?.ProductEggSizeMappings?.FirstOrDefault()?.EggSize;
                outputs.Add(new LaneOutputDto
                {
                    Lane = lane,
                    PackingCenterCode = PackingCenterLocation?.PackingCentreCode ?? string.Empty,
                    PackingCenterName = PackingCenterLocation?.Name ?? string.Empty,
                    ProductName = product.Product?.Name ?? string.Empty,
                    Quantity = product.ProductPackaging?.Quantity ?? 1m,
                    EggGrade = product.Product?.EggGrade?.Code ?? string.Empty,
                    EggSize = eggSize?.Code ?? string.Empty,
                    EggSizeDescription = eggSize?.Description ?? string.Empty,
                    LotCode = batch.BatchCode ?? string.Empty,
                    TradeLotCode = batch.TradeLotCode ?? string.Empty,
                    PackingDate = batch.ProductionDate,
                    BestBeforeDate = product.BestBeforeDate ?? batch.BestBeforeDate ?? batch.ProductionDate,
                    Gtin = (string.IsNullOrWhiteSpace(product.ProductPackaging?.GTIN) ? product.Product?.GTIN : product.ProductPackaging.GTIN) ?? string.Empty,
                });
            }
        }

        return outputs;
    }

    private List<EggGraderPartition> PartitionsForZones(List<string> zoneIds) =>
        Partitions.Where(p => p.Zones.Any(z => zoneIds.Contains(z.Id))).ToList();
}

/// <summary>
/// One partition's change when a supply is activated; see
/// <see cref="ProductionRunModel.GetSupplyActivationTransitions"/>.
/// </summary>
public class SupplyActivationTransition
{
    public required EggGraderPartition Partition { get; init; }
    public ProductionBatchModel? CurrentProductionBatch { get; init; }
    public required bool ChangesProductionIdentity { get; init; }
    public required List<string> OutgoingZoneIds { get; init; }
}
