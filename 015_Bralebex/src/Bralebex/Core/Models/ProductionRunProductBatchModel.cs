/*
 * Wraps a ProductionRunProductBatch entity for binding. Property setters write through SetProperty
 * into the entity, and a box collection mirrors the entity's boxes as ProductionRunBoxModel
 * children. Lane scope, batch lookup and egg and box quantities are worked out on each read from
 * the parent product model, so that parent must be given at construction.
 */
using Bralebex.Core.Entities;
using System.Linq;

namespace Bralebex.Core.Models;

public class ProductionRunProductBatchModel : BaseEntityModel<ProductionRunProductBatch>
{
    public ProductionRunProductModel ProductionRunProduct { get; private set; }

    public System.Collections.ObjectModel.ObservableCollection<ProductionRunBoxModel> ProductionRunBoxes { get; } = [];

    public ProductionRunProductBatchModel(ProductionRunProductBatch productionRunProductBatch, ProductionRunProductModel productionRunProductModel)
        : base(productionRunProductBatch)
    {
        ProductionRunProduct = productionRunProductModel;
        // Gives the entity an empty box list when it has none, so the sync below works on an empty
        // list instead of null.
        productionRunProductBatch.ProductionRunBoxes ??= [];
        this.SyncCollection<ProductionRunBox, ProductionRunBoxModel>(productionRunProductBatch.ProductionRunBoxes, ProductionRunBoxes, e => new ProductionRunBoxModel(e, this), null, null);
    }

    // Identity
    public Guid? Id => _entity.Id;

    // Foreign keys
    public Guid? ProductionRunProductId
    {
        get => _entity.ProductionRunProductId;
        set => SetProperty(_entity.ProductionRunProductId, value, _entity, (u, n) => u.ProductionRunProductId = n);
    }

    public Guid? ProductionBatchId
    {
        get => _entity.ProductionBatchId;
        private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n);
    }

    public string? ScopeLanesStr
    {
        get => _entity.ScopeLanesStr;
        set => SetProperty(_entity.ScopeLanesStr, value, _entity, (u, n) => u.ScopeLanesStr = n);
    }

    /// <summary>
    /// Parses the comma list, so "1, 3,,4" gives {1,3,4}. When ScopeLanesStr is null, the parent
    /// product's lanes are used instead. A non-numeric entry makes int.Parse throw.
    /// </summary>
    public IReadOnlySet<int> ScopeLanes => (ScopeLanesStr is { } s ? s.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(int.Parse) : (IEnumerable<int>)ProductionRunProduct.Lanes).ToHashSet();

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public decimal ReportedQuantity
    {
        get => _entity.ReportedQuantity;
        set => SetProperty(_entity.ReportedQuantity, value, _entity, (u, n) => u.ReportedQuantity = n);
    }

    /// <summary>
    /// First throws if no batch in the run has this ID.
    /// </summary>
    public ProductionBatchModel? ProductionBatch => ProductionBatchId is not null ? ProductionRunProduct.ProductionRun.ProductionBatches.First(pb => pb.Id == ProductionBatchId) : null;

    public decimal CalculatedQuantity => Quantity;
    /// <summary>
    /// Quantity 3 with a packaging quantity of 12 gives 36 eggs. Without packaging, the quantity is
    /// taken as eggs directly.
    /// </summary>
    public decimal QuantityEggs => Quantity * (ProductionRunProduct.ProductPackaging is null ? 1 : ProductionRunProduct.ProductPackaging.Quantity);
    /// <summary>
    /// Boxes equal Quantity only when packaging exists, and are zero otherwise.
    /// </summary>
    public decimal QuantityBoxes => Quantity * (ProductionRunProduct.ProductPackaging is not null ? 1 : 0);

    public bool IsManual => ProductionRunProduct.IsManual;
    public bool HasPackaging => ProductionRunProduct.HasPackaging;
}
