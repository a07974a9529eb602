/*
 * Wraps a product line of a packing specification. Name, quantity and total quantity are written
 * straight to the entity, and the quantity and the total quantity each have their own unit.
 * Setting the PackSpec, QuantityUOM or TotalQuantityUOM navigation also sets the matching id, or
 * null when the navigation is cleared. The ids have private setters, so they change only through
 * the navigations.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a product of a packing specification.
/// </summary>
public class PackSpecProductModel : BaseEntityModel<PackSpecProduct, PackSpecProductModel>, IFactory<PackSpecProduct, PackSpecProductModel>
{
    public PackSpecProductModel() : this(new PackSpecProduct()) { }

    public PackSpecProductModel(PackSpecProduct packSpecProduct) : base(packSpecProduct) { }

    public static PackSpecProductModel New(PackSpecProduct e) => new(e);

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

    /// <summary>
    /// TotalQuantity is stored as given and is not computed from Quantity here.
    /// </summary>
    public decimal TotalQuantity
    {
        get => _entity.TotalQuantity;
        set => SetProperty(_entity.TotalQuantity, value, _entity, (u, n) => u.TotalQuantity = n);
    }

    public Guid? PackSpecId { get => _entity.PackSpecId; private set => SetProperty(_entity.PackSpecId, value, _entity, (u, n) => u.PackSpecId = n); }
    public Guid? QuantityUOMId { get => _entity.QuantityUOMId; private set => SetProperty(_entity.QuantityUOMId, value, _entity, (u, n) => u.QuantityUOMId = n); }
    public Guid? TotalQuantityUOMId { get => _entity.TotalQuantityUOMId; private set => SetProperty(_entity.TotalQuantityUOMId, value, _entity, (u, n) => u.TotalQuantityUOMId = n); }

    public PackSpec? PackSpec
    {
        get => _entity.PackSpec;
        set { SetProperty(_entity.PackSpec, value, _entity, (u, n) => u.PackSpec = n); PackSpecId = value?.Id; }
    }

    public UOM? QuantityUOM
    {
        get => _entity.QuantityUOM;
        // The id is set after the navigation, so both are in place by the time the id changes.
        set { SetProperty(_entity.QuantityUOM, value, _entity, (u, n) => u.QuantityUOM = n); QuantityUOMId = value?.Id; }
    }

    public UOM? TotalQuantityUOM
    {
        get => _entity.TotalQuantityUOM;
        set { SetProperty(_entity.TotalQuantityUOM, value, _entity, (u, n) => u.TotalQuantityUOM = n); TotalQuantityUOMId = value?.Id; }
    }
}
