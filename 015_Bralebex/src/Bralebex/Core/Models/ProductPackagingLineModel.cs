/*
 * Wraps one component line of a product packaging so that edits to quantity, product and unit of
 * measure are written onto the underlying entity through SetProperty, with each navigation setter
 * also updating its matching id.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over one component line of a product packaging.
/// </summary>
public class ProductPackagingLineModel : BaseEntityModel<ProductPackagingLine, ProductPackagingLineModel>, IFactory<ProductPackagingLine, ProductPackagingLineModel>
{
    /// <summary>
    /// A parameterless instance wraps a new entity rather than none, so every getter reads from a
    /// real object.
    /// </summary>
    public ProductPackagingLineModel() : this(new ProductPackagingLine()) { }

    public ProductPackagingLineModel(ProductPackagingLine productPackagingLine) : base(productPackagingLine) { }

    public static ProductPackagingLineModel New(ProductPackagingLine e) => new(e);

    public Guid? Id => _entity.Id;

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

    public Product? Product
    {
        get => _entity.Product;
        // Setting Product to null also clears ProductId, because the private id setter is fed from
        // here and keeps the id in step with the navigation.
        set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; }
    }
}
