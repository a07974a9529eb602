using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a Product, with its packagings as models and the units the
/// product can be handled in.
/// </summary>
public partial class ProductModel : BaseEntityModel<Product, ProductModel>, IFactory<Product, ProductModel>
{
    public ProductModel() : this(new Product()) { }

    public ObservableCollection<ProductPackagingModel> ProductPackagings { get; } = [];

    public ProductModel(Product product) : base(product)
    {
        product.ProductPackagings ??= [];
        SyncCollection(product.ProductPackagings, ProductPackagings);
    }

    public static ProductModel New(Product e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string Reference
    {
        get => _entity.Reference;
        set => SetProperty(_entity.Reference, value, _entity, (u, n) => u.Reference = n);
    }

    public Guid? UOMId => _entity.UOMId;
    public Guid? DefaultPurchaseUOMId => _entity.DefaultPurchaseUOMId;
    public Guid? DefaultSalesUOMId => _entity.DefaultSalesUOMId;

    public UOM? UOM => _entity.UOM;
    public ProductType? ProductType => _entity.ProductType;
    public StockTrackingType? StockTrackingType => _entity.StockTrackingType;
    public EggProductionSystem? EggProductionSystem => _entity.EggProductionSystem;
    public List<ProductUom>? ProductUoms => _entity.ProductUoms;

    /// <summary>
    /// The product's base unit (factor 1) followed by its alternative units, each with the factor
    /// that turns a quantity in that unit into base units. A base unit that is not loaded is left
    /// out, as is an alternative unit whose UOM is not loaded or repeats the base unit.
    /// </summary>
    public List<UomOption> AvailableUoms
    {
        get
        {
            var options = new List<UomOption>();
            if (_entity.UOM != null)
            {
                options.Add(new UomOption
                {
                    Uom = _entity.UOM,
                    UomFactor = _entity.UOM.Factor,
                    ToBaseFactor = 1m,
                    UseInSales = true,
                    UseInPurchase = true,
                    AutoPack = false,
                    IsDefaultSalesUom = _entity.DefaultSalesUOMId == _entity.UOM.Id,
                    IsDefaultPurchaseUom = _entity.DefaultPurchaseUOMId == _entity.UOM.Id,
                });
            }

            foreach (var productUom in _entity.ProductUoms ?? [])
            {
                if (productUom.UOM == null || productUom.UOMId == _entity.UOMId)
                    continue;

                options.Add(new UomOption
                {
                    Uom = productUom.UOM,
                    UomFactor = productUom.UOM.Factor,
                    ToBaseFactor = productUom.ToBaseFactor,
                    UseInSales = productUom.UseInSales,
                    UseInPurchase = productUom.UseInPurchase,
                    AutoPack = productUom.AutoPack,
                    IsDefaultSalesUom = _entity.DefaultSalesUOMId == productUom.UOMId,
                    IsDefaultPurchaseUom = _entity.DefaultPurchaseUOMId == productUom.UOMId,
                });
            }

            return options;
        }
    }

    /// <summary>
    /// Stock figure a search screen attaches to the row; never stored on the entity.
    /// </summary>
    [ObservableProperty]
    public partial decimal CurrentStock { get; set; }
}
