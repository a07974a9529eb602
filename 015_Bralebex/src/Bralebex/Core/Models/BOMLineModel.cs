/*
 * Wraps a BOM line so edits write straight into the entity and set IsChanged. Setting Product or
 * UOM stores the navigation, then copies its id into ProductId or UOMId, whose private setters
 * mean an id only moves with its navigation.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a line of a bill of materials.
/// </summary>
public class BOMLineModel : BaseEntityModel<BOMLine, BOMLineModel>, IFactory<BOMLine, BOMLineModel>
{
    public BOMLineModel() : this(new BOMLine()) { }

    public BOMLineModel(BOMLine bomLine) : base(bomLine) { }

    public static BOMLineModel New(BOMLine e) => new(e);

    public Guid? Id => _entity.Id;

    public decimal ProductQuantity
    {
        get => _entity.ProductQuantity;
        set => SetProperty(_entity.ProductQuantity, value, _entity, (u, n) => u.ProductQuantity = n);
    }

    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

    public Product? Product
    {
        get => _entity.Product;
        // The id is copied even when SetProperty reports no change, and null clears it, so
        // ProductId follows Product's Id in every case.
        set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; }
    }
}
