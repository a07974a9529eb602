using System.Collections.ObjectModel;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a DocumentLine with its allocations as models and the unit
/// options of its product.
/// </summary>
public class DocumentLineModel : BaseEntityModel<DocumentLine, DocumentLineModel>, IFactory<DocumentLine, DocumentLineModel>
{
    public DocumentLineModel() : this(new DocumentLine()) { }

    public ObservableCollection<DocumentLineAllocationModel> DocumentLineAllocations { get; } = [];

    public DocumentLineModel(DocumentLine documentLine) : base(documentLine)
    {
        if (documentLine.Product != null) _product = new ProductModel(documentLine.Product);
        _selectedUomOption = UomOptions.FirstOrDefault(o => o.Uom.Id == (documentLine.UOMId ?? documentLine.UOM?.Id));

        documentLine.DocumentLineAllocations ??= [];
        SyncCollection(documentLine.DocumentLineAllocations, DocumentLineAllocations);
    }

    public static DocumentLineModel New(DocumentLine e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

    public decimal OrderedQuantity
    {
        get => _entity.OrderedQuantity;
        set => SetProperty(_entity.OrderedQuantity, value, _entity, (u, n) => u.OrderedQuantity = n);
    }

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    private ProductModel? _product;
    /// <summary>
    /// Setting the product also sets the entity's product and its id, and refreshes the unit options.
    /// </summary>
    public ProductModel? Product
    {
        get => _product;
        set
        {
            _product = value;
            SetProperty(_entity.Product, value?.GetEntity(), _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
            OnPropertyChanged(nameof(UomOptions));
            OnPropertyChanged(nameof(SalesUomOptions));
            OnPropertyChanged(nameof(PurchaseUomOptions));
        }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set { SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n); UOMId = value?.Id; }
    }

    /// <summary>
    /// Units the line's product can be counted in; empty while the line has no product.
    /// </summary>
    public List<UomOption> UomOptions => Product?.AvailableUoms ?? [];

    public List<UomOption> SalesUomOptions => UomOptions.Where(o => o.UseInSales).ToList();

    public List<UomOption> PurchaseUomOptions => UomOptions.Where(o => o.UseInPurchase).ToList();

    private UomOption? _selectedUomOption;
    /// <summary>
    /// The unit the line is counted in; choosing an option also sets the line's UOM.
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

    /// <summary>
    /// Sets Quantity to the sum of the allocations, each converted from its own unit option to the
    /// line's; an allocation or line without an option counts its quantity as it stands.
    /// </summary>
    public void RecalculateQuantity()
    {
        var lineFactor = SelectedUomOption?.ToBaseFactor;
        Quantity = DocumentLineAllocations.Sum(a =>
            a.SelectedUomOption != null && lineFactor is > 0
                ? a.Quantity * a.SelectedUomOption.ToBaseFactor / lineFactor.Value
                : a.Quantity);
    }
}
