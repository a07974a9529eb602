using System;
using System.Collections.Generic;
using System.Linq;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Core.Models;

public partial class ProductionRequirementModel : BaseEntityModel<ProductionRequirement>
{
    public ProductionRequirementModel(ProductionRequirement permission) : base(permission)
    {
    }

    public DateTime PromisedDeliveryDate => _entity.PromisedDeliveryDate;
    public Product Product => _entity.Product;
    public UOM Uom => _entity.Uom;
    public decimal OrderedQuantity => _entity.OrderedQuantity;
    public decimal QuantityInStock => _entity.QuantityInStock;
    public decimal QuantityToProduce => _entity.QuantityToProduce;
    public List<Guid> ProductPackagingIds => _entity.ProductPackagingIds;
    public IReadOnlyList<CustomerDemand> CustomerBreakdown => _entity.CustomerBreakdown;

    /// <summary>
    /// UI-only state kept on the model, not the entity, so expanding a row never changes the
    /// requirement.
    /// </summary>
    [ObservableProperty]
    public partial bool IsExpanded { get; set; }

}

public class ProductionReplenishmentModel
{
    public List<ProductionReplenishmentLineModel> Lines = [];

    // PRs (supply-scoped) linked to this model via ProductionRunSupply. Parent of lines.
    public HashSet<Guid> ProductionRunSupplyIds = [];

    // Product-scoped PRs (no supply count against the recipe qty) linked to this model. Not
    // parent of lines. Used for cross-partidão mixing within the same product.
    public HashSet<Guid> ProductionRunProductIds = [];

    public required Product Product { get; set; }
    public required string EggProducerCode { get; set; }
    public required decimal Quantity { get; set; }
    // This ingredient's remaining total across non-expired stock lines (stock − consumedQty/qtyRequired)
    public required decimal Stock { get; set; }

    /// <summary>
    /// Skips the "Sem stock Disponível" line, which has no StockLevel; returns null when every line
    /// lacks stock or there are no lines.
    /// </summary>
    public ProductionReplenishmentLineModel? FirstLineInQueue => Lines.FirstOrDefault(x => x.StockLevel != null);
    public required UOM Uom { get; set; }
    public required bool IsRequired { get; set; }
    public required bool IsAutoConsumable { get; set; }
    public required bool IsRunningLow { get; set; }
    /// <summary>
    /// Falls back to the bare product name when EggProducerCode is blank, e.g. "Ovos" instead of
    /// "Ovos - " with a trailing separator.
    /// </summary>
    public string Name => Product == null ? string.Empty
        : string.IsNullOrWhiteSpace(EggProducerCode) ? Product.Name
        : $"{Product.Name} - {EggProducerCode}";
    
}

public class ProductionReplenishmentLineModel
{
    public required ProductionReplenishmentModel Parent { get; set; }

    // null means "Sem stock Disponível" — an option kept in the selector so the
    // line can be deliberately left without a stock line until stock arrives.
    public StockLevel? StockLevel { get; set; }

    public string Name => StockLevel?.Name ?? "Sem stock Disponível";
    // This line's remaining quantity (0 when there is no stock)
    public decimal Quantity => StockLevel?.Quantity ?? 0m;
    /// <summary>
    /// Null-forgiving: on a line without stock this yields null despite the non-nullable type, so
    /// callers must check StockLevel first.
    /// </summary>
    public UOM Uom => StockLevel?.UOM!;
}

public partial class ProductionRunBoxModel : BaseEntityModel<ProductionRunBox>
{
    public ProductionRunProductBatchModel? ProductionRunProductBatch { get; private set; }

    /// <summary>
    /// The batch model may be null; the box then only carries ProductionRunProductBatchId from the
    /// entity.
    /// </summary>
    public ProductionRunBoxModel(ProductionRunBox productionRunBox, ProductionRunProductBatchModel? productionRunProductBatch) : base(productionRunBox)
    {
        ProductionRunProductBatch = productionRunProductBatch;
    }

    public Guid? Id => _entity.Id;
    /// <summary>
    /// SetProperty writes through to the wrapped entity and notifies only when the value differs,
    /// so the model never holds its own copy.
    /// </summary>
    public Guid? ProductionRunProductBatchId { get => _entity.ProductionRunProductBatchId; private set => SetProperty(_entity.ProductionRunProductBatchId, value, _entity, (u, n) => u.ProductionRunProductBatchId = n); }
    public string? Gtin { get => _entity.Gtin; private set => SetProperty(_entity.Gtin, value, _entity, (u, n) => u.Gtin = n); }
    public string? BoxCode { get => _entity.BoxCode; private set => SetProperty(_entity.BoxCode, value, _entity, (u, n) => u.BoxCode = n); }
    /// <summary>
    /// Raises IsLabeled even when SetProperty finds the value unchanged, so a computed label state
    /// is always refreshed after assignment; IsLabeled is expected to derive from LabeledAt.
    /// </summary>
    public DateTime? LabeledAt { get => _entity.LabeledAt; set { SetProperty(_entity.LabeledAt, value, _entity, (u, n) => u.LabeledAt = n); OnPropertyChanged(nameof(IsLabeled)); } }

    /// <summary>
    /// Same pattern as LabeledAt: IsConfirmed is re-notified on every assignment, changed or not.
    /// </summary>
    public DateTime? ConfirmedAt { get => _entity.ConfirmedAt; set { SetProperty(_entity.ConfirmedAt, value, _entity, (u, n) => u.ConfirmedAt = n); OnPropertyChanged(nameof(IsConfirmed)); } }
    public bool IsManual { get => _entity.IsManual; private set => SetProperty(_entity.IsManual, value, _entity, (u, n) => u.IsManual = n); }

    public bool IsLabeled => LabeledAt != null;

    public bool IsConfirmed => ConfirmedAt != null;
}
