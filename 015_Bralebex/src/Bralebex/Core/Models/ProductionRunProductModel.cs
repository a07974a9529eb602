/*
 * Wraps a product packed in a production run and keeps a back-reference to the run model,
 * observable models of its batch links, and an observable list of lane numbers parsed from the
 * entity's comma-separated lane text. Edits to that list are written back as text and also
 * re-raise IsManual, which compares the lanes with the run's manual lanes. Navigation setters
 * store the related entity and its id together.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a product packed in a production run: on which lanes, in which
/// packaging, and its links to the run's production batches.
/// </summary>
public class ProductionRunProductModel : BaseEntityModel<ProductionRunProduct>
{
    /// <summary>
    /// The owning run is passed in by the run model when it builds its products, and IsManual reads
    /// the grader's manual lanes through it.
    /// </summary>
    public ProductionRunModel ProductionRun { get; private set; }

    public ObservableCollection<ProductionRunProductBatchModel> ProductionRunProductBatches { get; } = [];

    /// <summary>
    /// Lanes the product is packed on, kept in step with LanesStr.
    /// </summary>
    public ObservableCollection<int> Lanes { get; } = [];

    public ProductionRunProductModel(ProductionRunProduct productionRunProduct, ProductionRunModel productionRunModel)
        : base(productionRunProduct)
    {
        ProductionRun = productionRunModel;

        productionRunProduct.ProductionRunProductBatches ??= [];
        // Each batch link model is given this product as its parent.
        SyncCollection(productionRunProduct.ProductionRunProductBatches, ProductionRunProductBatches,
            e => new ProductionRunProductBatchModel(e, this));

        // " 3,1,,3" loads as [1, 3]; the handler is attached after the fill so loading writes nothing back.
        foreach (var lane in ParseLanes(productionRunProduct.LanesStr))
            Lanes.Add(lane);
        // Any add, remove or move rewrites LanesStr as the distinct lanes in ascending order. For
        // example, adding 2 to [1, 3] stores "1,2,3", and an emptied list stores an empty string.
        Lanes.CollectionChanged += (_, _) =>
        {
            LanesStr = string.Join(',', Lanes.Distinct().OrderBy(l => l));
            OnPropertyChanged(nameof(IsManual));
        };
    }

    /// <summary>
    /// Null or empty text gives no lanes, and blank entries and spaces around numbers are dropped.
    /// An entry that is not an integer makes int.Parse throw when the sequence is enumerated.
    /// </summary>
    private static IEnumerable<int> ParseLanes(string? lanesStr) =>
        (lanesStr ?? string.Empty)
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(int.Parse)
            .Distinct()
            .OrderBy(l => l);

    public Guid? Id => _entity.Id;

    public Guid? ProductionRunId { get => _entity.ProductionRunId; private set => SetProperty(_entity.ProductionRunId, value, _entity, (u, n) => u.ProductionRunId = n); }
    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? BOMId { get => _entity.BOMId; private set => SetProperty(_entity.BOMId, value, _entity, (u, n) => u.BOMId = n); }
    public Guid? ProductPackagingId { get => _entity.ProductPackagingId; private set => SetProperty(_entity.ProductPackagingId, value, _entity, (u, n) => u.ProductPackagingId = n); }
    public Guid? ProductionStateId { get => _entity.ProductionStateId; private set => SetProperty(_entity.ProductionStateId, value, _entity, (u, n) => u.ProductionStateId = n); }

    /// <summary>
    /// The setter is private because lanes are changed through the Lanes collection, whose handler
    /// sets this text.
    /// </summary>
    public string? LanesStr { get => _entity.LanesStr; private set => SetProperty(_entity.LanesStr, value, _entity, (u, n) => u.LanesStr = n!); }

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public decimal PlannedQuantity
    {
        get => _entity.PlannedQuantity;
        set => SetProperty(_entity.PlannedQuantity, value, _entity, (u, n) => u.PlannedQuantity = n);
    }

    public DateTime? BestBeforeDate
    {
        get => _entity.BestBeforeDate;
        set => SetProperty(_entity.BestBeforeDate, value, _entity, (u, n) => u.BestBeforeDate = n);
    }

    public Product? Product
    {
        get => _entity.Product;
        set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; }
    }

    public BOM? BOM
    {
        get => _entity.BOM;
        set { SetProperty(_entity.BOM, value, _entity, (u, n) => u.BOM = n); BOMId = value?.Id; }
    }

    public ProductPackaging? ProductPackaging
    {
        get => _entity.ProductPackaging;
        set
        {
            SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n);
            ProductPackagingId = value?.Id;
            // HasPackaging is derived from this property and has no setter of its own, so it is
            // re-raised here alongside the id.
            OnPropertyChanged(nameof(HasPackaging));
        }
    }

    public ProductionState? ProductionState
    {
        get => _entity.ProductionState;
        set { SetProperty(_entity.ProductionState, value, _entity, (u, n) => u.ProductionState = n); ProductionStateId = value?.Id; }
    }

    public bool HasPackaging => ProductPackaging is not null;

    /// <summary>
    /// True when the product is on any of the grader's manual lanes.
    /// </summary>
    public bool IsManual => ProductionRun.ManualLanes.Overlaps(Lanes);
}
