using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a production batch of a run; the supply and product links that
/// point at it are read from the run.
/// </summary>
public class ProductionBatchModel : BaseEntityModel<ProductionBatch>
{
    public ProductionRunModel ProductionRun { get; private set; }

    public ProductionBatchModel(ProductionBatch productionBatch, ProductionRunModel productionRunModel) : base(productionBatch)
    {
        ProductionRun = productionRunModel;
    }

    public Guid? Id => _entity.Id;
    public Guid? ProductionRunId => _entity.ProductionRunId;
    public Guid? EggProductionSystemId => _entity.EggProductionSystemId;
    public EggProductionSystem? EggProductionSystem => _entity.EggProductionSystem;
    public string? BatchCode => _entity.BatchCode;
    public string? TradeLotCode => _entity.TradeLotCode;
    public string? EggProducerCode => _entity.EggProducerCode;
    public DateTime ProductionDate => _entity.ProductionDate;
    public DateTime? BestBeforeDate => _entity.BestBeforeDate;
    public DateTime StartDateTime => _entity.StartDateTime;

    public DateTime? EndDateTime
    {
        get => _entity.EndDateTime;
        set { SetProperty(_entity.EndDateTime, value, _entity, (u, n) => u.EndDateTime = n); OnPropertyChanged(nameof(IsActive)); }
    }

    public bool ByproductsConfirmed => _entity.ByproductsConfirmed;
    public bool FinishedGoodsConfirmed => _entity.FinishedGoodsConfirmed;
    public bool IsAwaitingConfirmation => _entity.IsAwaitingConfirmation;

    /// <summary>
    /// A batch is active until it has an end time.
    /// </summary>
    public bool IsActive => EndDateTime == null;

    public bool IsAwaitingByproductConfirmation => IsAwaitingConfirmation && !ByproductsConfirmed;

    /// <summary>
    /// Supply links of the run that point at this batch.
    /// </summary>
    public List<ProductionRunSupplyBatchModel> ProductionRunSupplyBatches => ProductionRun.ProductionRunSupplies
        .SelectMany(s => s.ProductionRunSupplyBatches)
        .Where(b => b.ProductionBatchId != null && b.ProductionBatchId == Id)
        .ToList();

    /// <summary>
    /// Product links of the run that point at this batch.
    /// </summary>
    public List<ProductionRunProductBatchModel> ProductionRunProductBatches => ProductionRun.ProductionRunProducts
        .SelectMany(p => p.ProductionRunProductBatches)
        .Where(b => b.ProductionBatchId != null && b.ProductionBatchId == Id)
        .ToList();

    /// <summary>
    /// Products of the run that have a link to this batch.
    /// </summary>
    public List<ProductionRunProductModel> ProductionRunProducts => ProductionRunProductBatches
        .Select(b => b.ProductionRunProduct)
        .Distinct()
        .ToList();

    public bool AreAllSupplyBatchesConfirmed => ProductionRunSupplyBatches.All(b => b.IsConfirmed);

    /// <summary>
    /// True when a supply link reports dirty or cracked eggs for this batch.
    /// </summary>
    public bool HasAnyProductionRunSupplyBatchWithOutput =>
        ProductionRunSupplyBatches.Any(b => b.DirtyQuantity > 0 || b.CrackedQuantity > 0);

    /// <summary>
    /// True when a product link has packed quantity or boxes for this batch.
    /// </summary>
    public bool HasAnyProductionRunProductBatchWithOutput =>
        ProductionRunProductBatches.Any(b => b.Quantity > 0 || b.ReportedQuantity > 0 || b.ProductionRunBoxes.Count > 0);
}
