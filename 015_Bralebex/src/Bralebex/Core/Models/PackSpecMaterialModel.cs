/*
 * Wraps a packing specification material together with the level model it belongs to. The level is
 * passed in rather than taken from the entity, so the constructor needs both. The main product and
 * the separator product each carry their own unit. Setting any of the four navigations also sets
 * its id, and each id has a private setter. Unlike the sibling models, it offers no parameterless
 * constructor and no New factory.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a material of a packing specification level, with the level it
/// belongs to.
/// </summary>
public class PackSpecMaterialModel : BaseEntityModel<PackSpecMaterial>
{
    public PackSpecLevelModel PackSpecLevel { get; private set; }

    public PackSpecMaterialModel(PackSpecMaterial packSpecMaterial, PackSpecLevelModel packSpecLevelModel) : base(packSpecMaterial)
    {
        // The level is fixed at construction, since its setter is private.
        PackSpecLevel = packSpecLevelModel;
    }

    public Guid? Id => _entity.Id;

    /// <summary>
    /// Read through the level model on each access rather than stored on the material.
    /// </summary>
    public int LevelNumber => PackSpecLevel.LevelNumber;

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public decimal QuantityPerLayer
    {
        get => _entity.QuantityPerLayer;
        set => SetProperty(_entity.QuantityPerLayer, value, _entity, (u, n) => u.QuantityPerLayer = n);
    }

    public decimal SeparatorQuantityPerLayer
    {
        get => _entity.SeparatorQuantityPerLayer;
        set => SetProperty(_entity.SeparatorQuantityPerLayer, value, _entity, (u, n) => u.SeparatorQuantityPerLayer = n);
    }

    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }
    public Guid? SeparatorProductId { get => _entity.SeparatorProductId; private set => SetProperty(_entity.SeparatorProductId, value, _entity, (u, n) => u.SeparatorProductId = n); }
    public Guid? SeparatorUOMId { get => _entity.SeparatorUOMId; private set => SetProperty(_entity.SeparatorUOMId, value, _entity, (u, n) => u.SeparatorUOMId = n); }

    public Product? Product
    {
        get => _entity.Product;
        set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; }
    }

    public Product? SeparatorProduct
    {
        get => _entity.SeparatorProduct;
        // The separator product and unit are tracked apart from the main Product and UOM, each
        // with its own id.
        set { SetProperty(_entity.SeparatorProduct, value, _entity, (u, n) => u.SeparatorProduct = n); SeparatorProductId = value?.Id; }
    }

    public UOM? SeparatorUOM
    {
        get => _entity.SeparatorUOM;
        set { SetProperty(_entity.SeparatorUOM, value, _entity, (u, n) => u.SeparatorUOM = n); SeparatorUOMId = value?.Id; }
    }
}
