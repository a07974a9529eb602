/*
 * Wraps a document for editing: scalar setters write straight into the entity, raise
 * PropertyChanged and set IsChanged only when the value differs. Each navigation setter stores the
 * related entity and then its id, whose setter is private, so ids change only through their
 * navigation. Customer and delivery address are held as their own models, created once in the
 * constructor around the same entity objects, and DocumentLines mirrors the entity's line list.
 * IsLocked and FulfillmentSummary live only on the model.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a Document; setters write straight through to the wrapped entity
/// and a navigation setter keeps its id in step.
/// </summary>
public partial class DocumentModel : BaseEntityModel<Document, DocumentModel>, IFactory<Document, DocumentModel>
{
    /// <summary>
    /// A new model wraps a fresh Document, which the constructor then gives an empty line list.
    /// </summary>
    public DocumentModel() : this(new Document()) { }

    /// <summary>
    /// Lines of the document, kept in step with the entity's line list.
    /// </summary>
    public ObservableCollection<DocumentLineModel> DocumentLines { get; } = [];

    public DocumentModel(Document document) : base(document)
    {
        // These models wrap the document's own entity objects, so edits made through Customer or
        // DeliveryCustomerAddress land on those entities; they are built here once and later read
        // from the fields, not from the entity.
        if (document.Customer != null) _customer = new CustomerModel(document.Customer);
        if (document.DeliveryCustomerAddress != null) _deliveryCustomerAddress = new CustomerAddressModel(document.DeliveryCustomerAddress);

        // An empty list is put in place first so DocumentLines has an entity list to write into.
        // Each line is wrapped by DocumentLineModel.New; adding, removing or moving line models
        // updates document.DocumentLines and sets IsChanged, while edits inside a line set only
        // that line's IsChanged.
        document.DocumentLines ??= [];
        SyncCollection(document.DocumentLines, DocumentLines);
    }

    public static DocumentModel New(Document e) => new(e);

    public Guid? Id => _entity.Id;

    /// <summary>
    /// Barcode and Number have no setter here; they can only be read through the model.
    /// </summary>
    public string? Barcode => _entity.Barcode;

    public int Number => _entity.Number;

    public DateTime Date
    {
        get => _entity.Date;
        set => SetProperty(_entity.Date, value, _entity, (u, n) => u.Date = n);
    }

    public DateTime? PromisedDeliveryDate
    {
        get => _entity.PromisedDeliveryDate;
        set => SetProperty(_entity.PromisedDeliveryDate, value, _entity, (u, n) => u.PromisedDeliveryDate = n);
    }

    /// <summary>
    /// Each id is written only by its navigation setter below, which also raises PropertyChanged
    /// for the id and, when the id changes, sets IsChanged.
    /// </summary>
    public Guid? DocumentTypeId { get => _entity.DocumentTypeId; private set => SetProperty(_entity.DocumentTypeId, value, _entity, (u, n) => u.DocumentTypeId = n); }
    public Guid? DocumentStatusId { get => _entity.DocumentStatusId; private set => SetProperty(_entity.DocumentStatusId, value, _entity, (u, n) => u.DocumentStatusId = n); }
    public Guid? SeriesId { get => _entity.SeriesId; private set => SetProperty(_entity.SeriesId, value, _entity, (u, n) => u.SeriesId = n); }
    public Guid? OriginLocationId { get => _entity.OriginLocationId; private set => SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n); }
    public Guid? DestinationLocationId { get => _entity.DestinationLocationId; private set => SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n); }
    public Guid? CustomerId { get => _entity.CustomerId; private set => SetProperty(_entity.CustomerId, value, _entity, (u, n) => u.CustomerId = n); }
    public Guid? DeliveryCustomerAddressId { get => _entity.DeliveryCustomerAddressId; private set => SetProperty(_entity.DeliveryCustomerAddressId, value, _entity, (u, n) => u.DeliveryCustomerAddressId = n); }
    public Guid? SupplierId { get => _entity.SupplierId; private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n); }
    public Guid? CarrierId { get => _entity.CarrierId; private set => SetProperty(_entity.CarrierId, value, _entity, (u, n) => u.CarrierId = n); }
    public Guid? DriverId { get => _entity.DriverId; private set => SetProperty(_entity.DriverId, value, _entity, (u, n) => u.DriverId = n); }
    public Guid? VehicleId { get => _entity.VehicleId; private set => SetProperty(_entity.VehicleId, value, _entity, (u, n) => u.VehicleId = n); }

    public string? CustomerDocumentReference
    {
        get => _entity.CustomerDocumentReference;
        set => SetProperty(_entity.CustomerDocumentReference, value, _entity, (u, n) => u.CustomerDocumentReference = n!);
    }

    public string? SupplierDocumentReference
    {
        get => _entity.SupplierDocumentReference;
        set => SetProperty(_entity.SupplierDocumentReference, value, _entity, (u, n) => u.SupplierDocumentReference = n!);
    }

    public string? LicensePlate
    {
        get => _entity.LicensePlate;
        set => SetProperty(_entity.LicensePlate, value, _entity, (u, n) => u.LicensePlate = n!);
    }

    public DocumentType? DocumentType
    {
        get => _entity.DocumentType;
        // Example: setting DocumentType to a type whose Id is X stores it on the entity, then sets
        // DocumentTypeId to X; setting null clears both. The id is reassigned even when the
        // navigation was unchanged, which brings it back in line with that navigation's Id.
        set { SetProperty(_entity.DocumentType, value, _entity, (u, n) => u.DocumentType = n); DocumentTypeId = value?.Id; }
    }

    public DocumentStatus? DocumentStatus
    {
        get => _entity.DocumentStatus;
        set { SetProperty(_entity.DocumentStatus, value, _entity, (u, n) => u.DocumentStatus = n); DocumentStatusId = value?.Id; }
    }

    public Series? Series
    {
        get => _entity.Series;
        set { SetProperty(_entity.Series, value, _entity, (u, n) => u.Series = n); SeriesId = value?.Id; }
    }

    public Location? OriginLocation
    {
        get => _entity.OriginLocation;
        set { SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n); OriginLocationId = value?.Id; }
    }

    public Location? DestinationLocation
    {
        get => _entity.DestinationLocation;
        set { SetProperty(_entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation = n); DestinationLocationId = value?.Id; }
    }

    public Supplier? Supplier
    {
        get => _entity.Supplier;
        set { SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n); SupplierId = value?.Id; }
    }

    public Carrier? Carrier
    {
        get => _entity.Carrier;
        set { SetProperty(_entity.Carrier, value, _entity, (u, n) => u.Carrier = n); CarrierId = value?.Id; }
    }

    public Driver? Driver
    {
        get => _entity.Driver;
        set { SetProperty(_entity.Driver, value, _entity, (u, n) => u.Driver = n); DriverId = value?.Id; }
    }

    public Vehicle? Vehicle
    {
        get => _entity.Vehicle;
        set { SetProperty(_entity.Vehicle, value, _entity, (u, n) => u.Vehicle = n); VehicleId = value?.Id; }
    }

    private CustomerModel? _customer;
    /// <summary>
    /// The model field is set before SetProperty so change handlers read the new customer; null
    /// clears the entity's customer and its id.
    /// </summary>
    public CustomerModel? Customer
    {
        get => _customer;
        // SetProperty compares entities, so assigning a different CustomerModel around the same
        // Customer replaces the field without raising a change for Customer.
        set { _customer = value; SetProperty(_entity.Customer, value?.GetEntity(), _entity, (u, n) => u.Customer = n); CustomerId = value?.Id; }
    }

    /// <summary>
    /// Held as a model for the same reason as _customer; set it through DeliveryCustomerAddress to
    /// keep field, entity and id together.
    /// </summary>
    private CustomerAddressModel? _deliveryCustomerAddress;
    public CustomerAddressModel? DeliveryCustomerAddress
    {
        get => _deliveryCustomerAddress;
        // The field is assigned before SetProperty so PropertyChanged handlers already read the
        // new address model; null clears the entity's address and DeliveryCustomerAddressId alike.
        set { _deliveryCustomerAddress = value; SetProperty(_entity.DeliveryCustomerAddress, value?.GetEntity(), _entity, (u, n) => u.DeliveryCustomerAddress = n); DeliveryCustomerAddressId = value?.Id; }
    }

    /// <summary>
    /// Distinct destination handling units of the allocations on the document's lines, in line order.
    /// </summary>
    public List<HandlingUnit> HandlingUnits => DocumentLines
        .SelectMany(l => l.DocumentLineAllocations)
        .Select(a => a.DestinationHandlingUnit)
        .OfType<HandlingUnit>()
        .DistinctBy(h => h.Id)
        .ToList();

    /// <summary>
    /// UI state: a locked document is shown read-only.
    /// </summary>
    [ObservableProperty]
    public partial bool IsLocked { get; set; }

    /// <summary>
    /// Fulfilment figures the order inquiry attaches to the model; never stored on the entity.
    /// </summary>
    [ObservableProperty]
    public partial FulfillmentSummary? FulfillmentSummary { get; set; }
}
