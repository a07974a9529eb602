/*
 * Wraps a product packaging and its component lines. The constructor mirrors the entity's line
 * list into an observable collection of line models. Name, quantity, GTIN and unit of measure are
 * written onto the wrapped entity through SetProperty.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a ProductPackaging and its component lines.
/// </summary>
public class ProductPackagingModel : BaseEntityModel<ProductPackaging, ProductPackagingModel>, IFactory<ProductPackaging, ProductPackagingModel>
{
    public ProductPackagingModel() : this(new ProductPackaging()) { }

    public ObservableCollection<ProductPackagingLineModel> ProductPackagingLines { get; } = [];

    public ProductPackagingModel(ProductPackaging productPackaging) : base(productPackaging)
    {
        // A packaging loaded without its lines gets an empty list here, so SyncCollection and
        // later additions work on a list instead of null.
        productPackaging.ProductPackagingLines ??= [];
        SyncCollection(productPackaging.ProductPackagingLines, ProductPackagingLines);
    }

    public static ProductPackagingModel New(ProductPackaging e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public string? GTIN
    {
        get => _entity.GTIN;
        // GTIN may be null at the model, and the null-forgiving operator passes that null on to
        // the entity's property.
        set => SetProperty(_entity.GTIN, value, _entity, (u, n) => u.GTIN = n!);
    }

    public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

    public UOM? UOM
    {
        get => _entity.UOM;
        set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; }
    }
}
