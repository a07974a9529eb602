using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a DocumentLineAllocation: which product, lot and handling units
/// a line's quantity comes from and goes to.
/// </summary>
public class DocumentLineAllocationModel : BaseEntityModel<DocumentLineAllocation, DocumentLineAllocationModel>, IFactory<DocumentLineAllocation, DocumentLineAllocationModel>
{
    public DocumentLineAllocationModel() : this(new DocumentLineAllocation()) { }

    public DocumentLineAllocationModel(DocumentLineAllocation documentLineAllocation) : base(documentLineAllocation)
    {
        if (documentLineAllocation.Product != null) _product = new ProductModel(documentLineAllocation.Product);
        _selectedUomOption = UomOptions.FirstOrDefault(o => o.Uom.Id == (documentLineAllocation.UOMId ?? documentLineAllocation.UOM?.Id));
    }

    public static DocumentLineAllocationModel New(DocumentLineAllocation e) => new(e);

    public Guid? Id => _entity.Id;

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? ProductPackagingId { get => _entity.ProductPackagingId; private set => SetProperty(_entity.ProductPackagingId, value, _entity, (u, n) => u.ProductPackagingId = n); }
    public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }
    public Guid? LotId { get => _entity.LotId; private set => SetProperty(_entity.LotId, value, _entity, (u, n) => u.LotId = n); }
    public Guid? OriginLocationId { get => _entity.OriginLocationId; private set => SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n); }
    public Guid? DestinationLocationId { get => _entity.DestinationLocationId; private set => SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n); }
    public Guid? OriginHandlingUnitId { get => _entity.OriginHandlingUnitId; private set => SetProperty(_entity.OriginHandlingUnitId, value, _entity, (u, n) => u.OriginHandlingUnitId = n); }
    public Guid? DestinationHandlingUnitId { get => _entity.DestinationHandlingUnitId; private set => SetProperty(_entity.DestinationHandlingUnitId, value, _entity, (u, n) => u.DestinationHandlingUnitId = n); }

    private ProductModel? _product;
    public ProductModel? Product
    {
        get => _product;
        set
        {
            _product = value;
            SetProperty(_entity.Product, value?.GetEntity(), _entity, (u, n) => u.Product = n!);
            ProductId = value?.Id;
            OnPropertyChanged(nameof(UomOptions));
        }
    }

    public ProductPackaging? ProductPackaging
    {
        get => _entity.ProductPackaging;
        set { SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n!); ProductPackagingId = value?.Id; }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n!); UOMId = value?.Id; }
    }

    public Lot? Lot
    {
        get => _entity.Lot;
        set { SetProperty(_entity.Lot, value, _entity, (u, n) => u.Lot = n!); LotId = value?.Id; }
    }

    public Location? OriginLocation
    {
        get => _entity.OriginLocation;
        set { SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n!); OriginLocationId = value?.Id; OnPropertyChanged(nameof(OriginName)); }
    }

    public Location? DestinationLocation
    {
        get => _entity.DestinationLocation;
        set { SetProperty(_entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation = n!); DestinationLocationId = value?.Id; }
    }

    public HandlingUnit? OriginHandlingUnit
    {
        get => _entity.OriginHandlingUnit;
        set { SetProperty(_entity.OriginHandlingUnit, value, _entity, (u, n) => u.OriginHandlingUnit = n!); OriginHandlingUnitId = value?.Id; OnPropertyChanged(nameof(OriginName)); }
    }

    public HandlingUnit? DestinationHandlingUnit
    {
        get => _entity.DestinationHandlingUnit;
        set { SetProperty(_entity.DestinationHandlingUnit, value, _entity, (u, n) => u.DestinationHandlingUnit = n!); DestinationHandlingUnitId = value?.Id; }
    }

    /// <summary>
    /// Where the quantity is taken from, for display: the origin location's name and the origin
    /// handling unit's identifier, joined by " - ", leaving out what is not set.
    /// </summary>
    public string OriginName => string.Join(" - ", new[] { OriginLocation?.Name, OriginHandlingUnit?.HandlingUnitIdentifier }
        .Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>
    /// Loose quantity that can be put on a new handling unit: it has a product and a quantity and
    /// is not taken from a handling unit.
    /// </summary>
    public bool CanBePacked => Product != null && Quantity > 0 && OriginHandlingUnit == null;

    /// <summary>
    /// Units the allocation's product can be counted in; empty while it has no product.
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
            if (SetProperty(ref _selectedUomOption, value) && value != null)
                UOM = value.Uom;
        }
    }
}
