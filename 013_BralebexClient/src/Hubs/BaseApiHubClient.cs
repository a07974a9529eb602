/*
 * Forwards change notices about domain entities into a shared event store, one handler per entity
 * and kind of change. Each handler wraps its argument in an event whose type encodes the entity
 * class and key type. It then awaits IEntityEventStore.Raise on the single store passed to the
 * constructor, which is the only state the handlers share. Most handlers pass an id, the batch
 * handlers pass three id lists in one event, and the lease and terminal handlers pass whole
 * objects. The print handlers raise nothing and answer false, leaving printing to subclasses that
 * override them.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Evtevel.Reply.Parsers.Gs1Ai;

namespace Bralebex.Client.Hubs;

/// <summary>
/// Every handler except Terminal_Connected and Terminal_Disconnected is virtual, so a subclass can
/// override it to add work. An override that still calls the base method keeps the event being
/// raised, while one that does not suppresses it. Handlers keep no state between calls, so they can
/// run in any order; each call builds and raises a new event object, including a repeated call with
/// the same id.
/// </summary>
public class BaseApiHubClient : IApiHubClient,
                                IApiHubClientAutoGen
{
    /// <summary>
    /// Protected so subclasses can raise further events on the same store; it is assigned once here
    /// and never replaced.
    /// </summary>
    protected readonly IEntityEventStore _entityEventStore;

    /// <summary>
    /// No null check is made, so a null store is accepted and fails only when a handler calls
    /// Raise. Because those handlers are async, the resulting NullReferenceException is stored in
    /// the returned task rather than thrown at the call site.
    /// </summary>
    public BaseApiHubClient(IEntityEventStore entityEventStore)
    {
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Pattern for every single-id handler: the entity class and key type are fixed as generic
    /// arguments. Carrier_Created(id) raises EntityCreatedEvent&lt;Carrier, Guid&gt;(id), a
    /// different type from EntityUpdatedEvent&lt;Carrier, Guid&gt; or EntityCreatedEvent&lt;Driver,
    /// Guid&gt;. The returned task completes only when Raise completes, and any exception from
    /// Raise surfaces through it.
    /// </summary>
    public virtual async Task Carrier_Created(Guid carrierId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Carrier, Guid>(carrierId));
    }

    public virtual async Task Carrier_Deleted(Guid carrierId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Carrier, Guid>(carrierId));
    }

    public virtual async Task Carrier_Updated(Guid carrierId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Carrier, Guid>(carrierId));
    }

    public virtual async Task Company_Updated(Guid companyId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Company, Guid>(companyId));
    }

    public virtual async Task Customer_Created(Guid customerId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Customer, Guid>(customerId));
    }

    public virtual async Task Customer_Deleted(Guid customerId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Customer, Guid>(customerId));
    }

    public virtual async Task Customer_Updated(Guid customerId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Customer, Guid>(customerId));
    }

    /// <summary>
    /// Batch form: the three lists go into a single EntitiesChangedEvent in the order created,
    /// updated, deleted. A call with created [a, b], updated [] and deleted [c] therefore raises
    /// one event, not three. The lists are passed on as given, with no check here for null, empty
    /// or overlapping ids.
    /// </summary>
    public virtual async Task Customers_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds)
    {
        await _entityEventStore.Raise(new EntitiesChangedEvent<Customer, Guid>(createdIds, updatedId, deletedIds));
    }

    public virtual async Task Document_Created(Guid documentId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Document, Guid>(documentId));
    }

    public virtual async Task Document_Updated(Guid documentId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));
    }

    /// <summary>
    /// Lease handlers hand the whole DocumentLease to a dedicated event type rather than an id in a
    /// generic entity event, so subscribers receive the lease object itself instead of a key to
    /// look up.
    /// </summary>
    public virtual async Task DocumentLease_Created(DocumentLease documentLease)
    {
        await _entityEventStore.Raise(new DocumentLeaseCreatedEvent(documentLease));
    }

    public virtual async Task DocumentLease_Updated(DocumentLease documentLease)
    {
        await _entityEventStore.Raise(new DocumentLeaseUpdatedEvent(documentLease));
    }

    public virtual async Task DocumentLease_Deleted(DocumentLease documentLease)
    {
        await _entityEventStore.Raise(new DocumentLeaseDeletedEvent(documentLease));
    }

    public virtual async Task Driver_Created(Guid driverId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Driver, Guid>(driverId));
    }

    public virtual async Task Driver_Deleted(Guid driverId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Driver, Guid>(driverId));
    }

    public virtual async Task Driver_Updated(Guid driverId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Driver, Guid>(driverId));
    }

    /// <summary>
    /// Same batch shape as Customers_Changed, keyed to Driver. Argument order matters because all
    /// three parameters are List&lt;Guid&gt;, so swapped arguments still compile and are raised as
    /// the wrong kind of change.
    /// </summary>
    public virtual async Task Drivers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _entityEventStore.Raise(new EntitiesChangedEvent<Driver, Guid>(createdIds, updatedIds, deletedIds));
    }

    public virtual async Task EggGrader_Created(Guid eggGraderId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader, Guid>(eggGraderId));
    }

    public virtual async Task EggGrader_Deleted(Guid eggGraderId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<EggGrader, Guid>(eggGraderId));
    }

    public virtual async Task EggGrader_Updated(Guid eggGraderId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(eggGraderId));
    }

    public virtual async Task EggGraderProduct_Created(Guid eggGraderProductId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct, Guid>(eggGraderProductId));
    }

    public virtual async Task EggGraderProduct_Updated(Guid eggGraderProductId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct, Guid>(eggGraderProductId));
    }

    public virtual async Task EggGraderProduct_Deleted(Guid eggGraderProductId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<EggGraderProduct, Guid>(eggGraderProductId));
    }

    public virtual async Task EggProducerSite_Created(Guid eggProducerSiteId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<EggProducerSite, Guid>(eggProducerSiteId));
    }

    public virtual async Task EggProducerSite_Deleted(Guid eggProducerSiteId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<EggProducerSite, Guid>(eggProducerSiteId));
    }

    public virtual async Task EggProducerSite_Updated(Guid eggProducerSiteId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggProducerSite, Guid>(eggProducerSiteId));
    }

    public virtual async Task EggSize_Created(Guid eggSizeId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<EggSize, Guid>(eggSizeId));
    }

    public virtual async Task EggSize_Updated(Guid eggSizeId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggSize, Guid>(eggSizeId));
    }

    public virtual async Task EggSize_Deleted(Guid eggSizeId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<EggSize, Guid>(eggSizeId));
    }

    public virtual async Task Employee_Created(Guid employeeId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Employee, Guid>(employeeId));
    }

    public virtual async Task Employee_Deleted(Guid employeeId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Employee, Guid>(employeeId));
    }

    public virtual async Task Employee_Updated(Guid employeeId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Employee, Guid>(employeeId));
    }

    public virtual async Task Employees_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _entityEventStore.Raise(new EntitiesChangedEvent<Employee, Guid>(createdIds, updatedIds, deletedIds));
    }

    public virtual async Task HandlingUnit_Created(Guid handlingUnitId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnit, Guid>(handlingUnitId));
    }

    public virtual async Task HandlingUnit_Updated(Guid handlingUnitId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnit, Guid>(handlingUnitId));
    }
    
    /// <summary>
    /// Handling units and their types are separate entity classes, so a change to a type raises an
    /// event for HandlingUnitType only, not for the units that refer to it.
    /// </summary>
    public virtual async Task HandlingUnitType_Created(Guid handlingUnitTypeId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnitType, Guid>(handlingUnitTypeId));
    }
    
    public virtual async Task HandlingUnitType_Updated(Guid handlingUnitTypeId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnitType, Guid>(handlingUnitTypeId));
    }
    
    public virtual async Task HandlingUnitType_Deleted(Guid handlingUnitTypeId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<HandlingUnitType, Guid>(handlingUnitTypeId));
    }

    public virtual async Task Location_Created(Guid locationId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Location, Guid>(locationId));
    }

    public virtual async Task Location_Deleted(Guid locationId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Location, Guid>(locationId));
    }

    public virtual async Task Location_Updated(Guid locationId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(locationId));
    }

    public virtual async Task Lot_Created(Guid lotId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Lot, Guid>(lotId));
    }

    public virtual async Task Lot_Deleted(Guid lotId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Lot, Guid>(lotId));
    }

    public virtual async Task Lot_Updated(Guid lotId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Lot, Guid>(lotId));
    }

    public virtual async Task OfflineShipment_Created(Guid offlineShipmentId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<OfflineShipment, Guid>(offlineShipmentId));
    }

    public virtual async Task OfflineShipment_Updated(Guid offlineShipmentId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<OfflineShipment, Guid>(offlineShipmentId));
    }

    public virtual async Task PackSpec_Created(Guid packSpecId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<PackSpec, Guid>(packSpecId));
    }

    public virtual async Task PackSpec_Deleted(Guid packSpecId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<PackSpec, Guid>(packSpecId));
    }

    public virtual async Task PackSpec_Updated(Guid packSpecId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec, Guid>(packSpecId));
    }

    public virtual async Task Product_Created(Guid productId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Product, Guid>(productId));
    }

    public virtual async Task Product_Deleted(Guid productId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Product, Guid>(productId));
    }

    public virtual async Task Product_Updated(Guid productId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(productId));
    }

    public virtual async Task Products_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _entityEventStore.Raise(new EntitiesChangedEvent<Product, Guid>(createdIds, updatedIds, deletedIds));
    }

    /// <summary>
    /// Mappings between products and handling-unit types are keyed by their own id; no event is
    /// raised for the Product or HandlingUnitType on either side of the mapping.
    /// </summary>
    public virtual async Task ProductHandlingUnitTypeMapping_Created(Guid productHandlingUnitTypeMappingId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductHandlingUnitTypeMapping, Guid>(productHandlingUnitTypeMappingId));
    }

    public virtual async Task ProductHandlingUnitTypeMapping_Updated(Guid productHandlingUnitTypeMappingId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductHandlingUnitTypeMapping, Guid>(productHandlingUnitTypeMappingId));
    }

    public virtual async Task ProductHandlingUnitTypeMapping_Deleted(Guid productHandlingUnitTypeMappingId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<ProductHandlingUnitTypeMapping, Guid>(productHandlingUnitTypeMappingId));
    }
    
    public virtual async Task ProductionRun_Created(Guid productionRunId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public virtual async Task ProductionRun_Updated(Guid productionRunId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
    }

    public virtual async Task ProductionRun_Deleted(Guid productionRunId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<ProductionRun, Guid>(productionRunId));
    }

    /// <summary>
    /// Report files are keyed by a string, so the event's key type is string and the key is read
    /// from the passed object. A null reportFile throws NullReferenceException when Id is read; as
    /// the method is async, that faults the returned task instead of throwing at the call.
    /// </summary>
    public virtual async Task ReportFile_Created(ReportFile reportFile)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile, string>(reportFile.Id));
    }

    public virtual async Task ReportFile_Updated(ReportFile reportFile)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile, string>(reportFile.Id));
    }

    public virtual async Task ReportFile_Deleted(ReportFile reportFile)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<ReportFile, string>(reportFile.Id));
    }

    /// <summary>
    /// The parameter is named entityId but serves exactly as the typed ids do elsewhere: it is the
    /// role's key, passed straight into the event.
    /// </summary>
    public virtual async Task Role_Created(Guid entityId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Role, Guid>(entityId));
    }

    public virtual async Task Role_Deleted(Guid entityId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Role, Guid>(entityId));
    }

    public virtual async Task Role_Updated(Guid entityId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Role, Guid>(entityId));
    }

    public virtual async Task Series_Created(Guid seriesId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Series, Guid>(seriesId));
    }

    public virtual async Task Series_Deleted(Guid seriesId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Series, Guid>(seriesId));
    }

    public virtual async Task Series_Updated(Guid seriesId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Series, Guid>(seriesId));
    }

    public virtual async Task Supplier_Created(Guid supplierId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Supplier, Guid>(supplierId));
    }

    public virtual async Task Supplier_Deleted(Guid supplierId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Supplier, Guid>(supplierId));
    }

    public virtual async Task Supplier_Updated(Guid supplierId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Supplier, Guid>(supplierId));
    }

    public virtual async Task Suppliers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _entityEventStore.Raise(new EntitiesChangedEvent<Supplier, Guid>(createdIds, updatedIds, deletedIds));
    }

    public virtual async Task Terminal_Created(Guid terminalId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Terminal, Guid>(terminalId));
    }

    public virtual async Task Terminal_Deleted(Guid terminalId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Terminal, Guid>(terminalId));
    }

    public virtual async Task Terminal_Updated(Guid terminalId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Terminal, Guid>(terminalId));
    }

    public virtual async Task TerminalTemplate_Created(Guid terminalTemplateId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate, Guid>(terminalTemplateId));
    }

    public virtual async Task TerminalTemplate_Deleted(Guid terminalTemplateId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<TerminalTemplate, Guid>(terminalTemplateId));
    }

    public virtual async Task TerminalTemplate_Updated(Guid terminalTemplateId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate, Guid>(terminalTemplateId));
    }

    /// <summary>
    /// Print requests from the hub. This client has no printer, so it answers that it did not
    /// print; a client that acts as a print server overrides these.
    /// </summary>
    public virtual Task<bool> Terminal_PrintPalletLabelsAsync(Guid documentId, string printer, string reportId, int numCopies, List<string> handlingUnitIdentifiers = null)
    {
        // Completes synchronously with false and has no async state machine. Every argument is
        // ignored, so even numCopies of 0 or a null handlingUnitIdentifiers list gives the same
        // answer, and nothing is raised on the store.
        return Task.FromResult(false);
    }

    public virtual Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies)
    {
        // Same fixed false for whole documents; neither the printer nor the reportId string is
        // read.
        return Task.FromResult(false);
    }

    public virtual Task<bool> Terminal_PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string> ssccCodes = null)
    {
        // Offline variant keyed by the offline shipment id; the optional ssccCodes list is ignored
        // like the other arguments.
        return Task.FromResult(false);
    }

    public virtual Task<bool> Terminal_PrintOfflineShipmentAsync(Guid offlineShippingId, string printer, string reportId, int numCopies)
    {
        // Also false, so a caller awaiting the bool from any print handler on this class sees
        // false unless a subclass overrides it.
        return Task.FromResult(false);
    }

    /// <summary>
    /// Not virtual, unlike the other handlers: a subclass cannot override it, only hide it with
    /// new, and a call through a BaseApiHubClient reference still runs this version. The event
    /// carries the Terminal object itself rather than an id.
    /// </summary>
    public async Task Terminal_Connected(Terminal terminal)
    {
        await _entityEventStore.Raise(new TerminalConnectedEvent(terminal));
    }

    /// <summary>
    /// Also non-virtual and the counterpart of Terminal_Connected, raising its own event type with
    /// the terminal passed through as given.
    /// </summary>
    public async Task Terminal_Disconnected(Terminal terminal)
    {
        await _entityEventStore.Raise(new TerminalDisconnectedEvent(terminal));
    }

    /// <summary>
    /// Trade lots are a separate entity class from Lot, so these events are typed on TradeLot and
    /// are distinct from those raised by the Lot handlers.
    /// </summary>
    public virtual async Task TradeLot_Created(Guid tradeLotId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<TradeLot, Guid>(tradeLotId));
    }

    public virtual async Task TradeLot_Deleted(Guid tradeLotId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<TradeLot, Guid>(tradeLotId));
    }

    public virtual async Task TradeLot_Updated(Guid tradeLotId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<TradeLot, Guid>(tradeLotId));
    }

    public virtual async Task UOM_Created(Guid uomId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<UOM, Guid>(uomId));
    }

    public virtual async Task UOM_Deleted(Guid uomId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<UOM, Guid>(uomId));
    }

    public virtual async Task UOM_Updated(Guid uomId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<UOM, Guid>(uomId));
    }

    public virtual async Task User_Created(Guid userId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<User, Guid>(userId));
    }

    public virtual async Task User_Deleted(Guid userId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<User, Guid>(userId));
    }

    public virtual async Task User_Updated(Guid userId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<User, Guid>(userId));
    }

    public virtual async Task Vehicle_Created(Guid vehicleId)
    {
        await _entityEventStore.Raise(new EntityCreatedEvent<Vehicle, Guid>(vehicleId));
    }

    public virtual async Task Vehicle_Deleted(Guid vehicleId)
    {
        await _entityEventStore.Raise(new EntityDeletedEvent<Vehicle, Guid>(vehicleId));
    }

    public virtual async Task Vehicle_Updated(Guid vehicleId)
    {
        await _entityEventStore.Raise(new EntityUpdatedEvent<Vehicle, Guid>(vehicleId));
    }

    /// <summary>
    /// Last batch handler, with the same created, updated, deleted order as the others. It awaits
    /// one Raise, so within this method the whole batch succeeds or fails together.
    /// </summary>
    public virtual async Task Vehicles_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds)
    {
        await _entityEventStore.Raise(new EntitiesChangedEvent<Vehicle, Guid>(createdIds, updatedIds, deletedIds));
    }
}
