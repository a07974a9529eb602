/*
 * Wraps an offline shipment line allocation. Quantity, lot code, handling unit code and
 * best-before date write straight to the entity. The product is held as a ProductModel wrapper,
 * and that product's available units form UomOptions. Choosing a unit option sets the entity's UOM
 * and its id, and setting Product, ProductPackaging or UOM keeps the matching id in step. The
 * constructor restores the chosen option from the stored unit.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over an OfflineShipmentLineAllocation. Offline shipments hold lot and
/// handling unit as plain codes, since the terminal may not know the records.
/// </summary>
public class OfflineShipmentLineAllocationModel : BaseEntityModel<OfflineShipmentLineAllocation, OfflineShipmentLineAllocationModel>, IFactory<OfflineShipmentLineAllocation, OfflineShipmentLineAllocationModel>
{
    public OfflineShipmentLineAllocationModel() : this(new OfflineShipmentLineAllocation()) { }

    public OfflineShipmentLineAllocationModel(OfflineShipmentLineAllocation offlineShipmentLineAllocation) : base(offlineShipmentLineAllocation)
    {
        // The product wrapper must exist before the option lookup below, because UomOptions reads
        // it. The option is matched by UOMId, falling back to the loaded UOM's id, and stays null
        // when nothing matches.
        if (offlineShipmentLineAllocation.Product != null) _product = new ProductModel(offlineShipmentLineAllocation.Product);
        // The backing field is set directly so that loading does not run the SelectedUomOption
        // setter and rewrite UOM.
        _selectedUomOption = UomOptions.FirstOrDefault(o => o.Uom.Id == (offlineShipmentLineAllocation.UOMId ?? offlineShipmentLineAllocation.UOM?.Id));
    }

    public static OfflineShipmentLineAllocationModel New(OfflineShipmentLineAllocation e) => new(e);

    public Guid? Id => _entity.Id;

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public string? LotCode
    {
        get => _entity.LotCode;
        set => SetProperty(_entity.LotCode, value, _entity, (u, n) => u.LotCode = n!);
    }

    public string? HandlingUnitIdentifier
    {
        get => _entity.HandlingUnitIdentifier;
        set => SetProperty(_entity.HandlingUnitIdentifier, value, _entity, (u, n) => u.HandlingUnitIdentifier = n!);
    }

    public DateTime? BestBeforeDate
    {
        get => _entity.BestBeforeDate;
        set => SetProperty(_entity.BestBeforeDate, value, _entity, (u, n) => u.BestBeforeDate = n);
    }

    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? ProductPackagingId { get => _entity.ProductPackagingId; private set => SetProperty(_entity.ProductPackagingId, value, _entity, (u, n) => u.ProductPackagingId = n); }
    public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

    private ProductModel? _product;
    public ProductModel? Product
    {
        get => _product;
        set
        {
            // The wrapper is kept in _product and the entity receives value.GetEntity().
            // UomOptions is announced because it is read from the new product.
            _product = value;
            SetProperty(_entity.Product, value?.GetEntity(), _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
            OnPropertyChanged(nameof(UomOptions));
        }
    }

    public ProductPackaging? ProductPackaging
    {
        get => _entity.ProductPackaging;
        set { SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n); ProductPackagingId = value?.Id; }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; }
    }

    /// <summary>
    /// Quantity that can be put on a handling unit: it has a product and a quantity.
    /// </summary>
    public bool CanBePacked => Product != null && Quantity > 0;

    /// <summary>
    /// Empty when no product is set.
    /// </summary>
    public List<UomOption> UomOptions => Product?.AvailableUoms ?? [];

    private UomOption? _selectedUomOption;
    /// <summary>
    /// The unit the allocation is counted in; choosing an option also sets the allocation's UOM.
    /// </summary>
    public UomOption? SelectedUomOption
    {
        get => _selectedUomOption;
        set
        {
            // UOM is set only when SetProperty reports a change to a non-null option. Clearing the
            // option leaves UOM and UOMId as they were.
            if (SetProperty(ref _selectedUomOption, value) && value != null)
                UOM = value.Uom;
        }
    }
}
