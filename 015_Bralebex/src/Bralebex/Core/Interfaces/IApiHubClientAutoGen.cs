/*
 * Declares asynchronous notification members grouped by record kind; most of them end in _Created,
 * _Updated or _Deleted and take a single Guid. Some kinds also have a _Changed member that carries
 * created, updated and deleted ids in three lists in one call. The lease, report file and terminal
 * connection members pass the entity itself instead of an id. Four terminal print members return
 * Task<bool>, while every other member returns a plain Task with no result value.
 */
namespace Bralebex.Core.Interfaces;

public interface IApiHubClientAutoGen
{
	Task Carrier_Created(Guid carrier);
	Task Carrier_Updated(Guid carrier);
	Task Carrier_Deleted(Guid carrier);
	/// <summary>
	/// Company has only an update member, and like most others it takes a Guid.
	/// </summary>
	Task Company_Updated(Guid company);
	Task Customer_Created(Guid customer);
	Task Customer_Updated(Guid customer);
	Task Customer_Deleted(Guid customer);
	/// <summary>
	/// Takes three separate lists, so one call can report a batch of created, updated and deleted
	/// ids together. The same three-list shape recurs for drivers, employees, products, suppliers
	/// and vehicles.
	/// </summary>
	Task Customers_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
	/// <summary>
	/// Documents, handling units and offline shipments have created and updated members but no
	/// deleted member.
	/// </summary>
	Task Document_Created(Guid document);
	Task Document_Updated(Guid document);
	/// <summary>
	/// These three members pass the whole DocumentLease entity rather than a Guid, so the receiver
	/// is handed the lease object itself; the ReportFile members follow the same pattern.
	/// </summary>
	Task DocumentLease_Created(Entities.DocumentLease documentLease);
	Task DocumentLease_Updated(Entities.DocumentLease documentLease);
	Task DocumentLease_Deleted(Entities.DocumentLease documentLease);
	Task Driver_Created(Guid driver);
	Task Driver_Updated(Guid driver);
	Task Driver_Deleted(Guid driver);
	Task Drivers_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
	Task EggGrader_Created(Guid eggGrader);
	Task EggGrader_Updated(Guid eggGrader);
	Task EggGrader_Deleted(Guid eggGrader);
	Task EggGraderProduct_Created(Guid eggGrader);
	Task EggGraderProduct_Updated(Guid eggGrader);
	Task EggGraderProduct_Deleted(Guid eggGrader);
	Task EggProducerSite_Created(Guid eggGrader);
	Task EggProducerSite_Updated(Guid eggGrader);
	Task EggProducerSite_Deleted(Guid eggGrader);
	Task EggSize_Created(Guid eggSize);
	Task EggSize_Updated(Guid eggSize);
	Task EggSize_Deleted(Guid eggSize);
	Task Employee_Created(Guid employee);
	Task Employee_Updated(Guid employee);
	Task Employee_Deleted(Guid employee);
	Task Employees_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
	Task Location_Created(Guid location);
	Task Location_Updated(Guid location);
	Task Location_Deleted(Guid location);
	Task Lot_Created(Guid lot);
	Task Lot_Updated(Guid lot);
	Task Lot_Deleted(Guid lot);
	Task HandlingUnit_Created(Guid handlingUnit);
	Task HandlingUnit_Updated(Guid handlingUnit);
	Task HandlingUnitType_Created(Guid handlingUnitType);
	Task HandlingUnitType_Updated(Guid handlingUnitType);
	Task HandlingUnitType_Deleted(Guid handlingUnitType);
	Task OfflineShipment_Created(Guid offlineShipmentId);
	Task OfflineShipment_Updated(Guid offlineShipmentId);
	Task PackSpec_Created(Guid packSpec);
	Task PackSpec_Updated(Guid packSpec);
	Task PackSpec_Deleted(Guid packSpec);
	Task Product_Created(Guid product);
	Task Product_Updated(Guid product);
	Task Product_Deleted(Guid product);
	Task Products_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
	Task ProductHandlingUnitTypeMapping_Created(Guid productHandlingUnitTypeMappingId);
	Task ProductHandlingUnitTypeMapping_Updated(Guid productHandlingUnitTypeMappingId);
	Task ProductHandlingUnitTypeMapping_Deleted(Guid productHandlingUnitTypeMappingId);
	Task ProductionRun_Created(Guid productionRunId);
	Task ProductionRun_Updated(Guid productionRunId);
	Task ProductionRun_Deleted(Guid productionRunId);
	Task ReportFile_Created(Entities.ReportFile reportFile);
	Task ReportFile_Updated(Entities.ReportFile reportFile);
	Task ReportFile_Deleted(Entities.ReportFile reportFile);
	Task Role_Created(Guid role);
	Task Role_Updated(Guid role);
	Task Role_Deleted(Guid role);
	Task Series_Created(Guid series);
	Task Series_Updated(Guid series);
	Task Series_Deleted(Guid series);
	Task Supplier_Created(Guid supplier);
	Task Supplier_Updated(Guid supplier);
	Task Supplier_Deleted(Guid supplier);
	Task Suppliers_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
	Task Terminal_Created(Guid terminal);
	Task Terminal_Updated(Guid terminal);
	Task Terminal_Deleted(Guid terminal);
	Task TerminalTemplate_Created(Guid terminalTemplate);
	Task TerminalTemplate_Updated(Guid terminalTemplate);
	Task TerminalTemplate_Deleted(Guid terminalTemplate);
	/// <summary>
	/// The print members return Task&lt;bool&gt; instead of Task, so the caller awaits a boolean
	/// outcome. The optional list of handling unit identifiers defaults to null when the argument
	/// is left out.
	/// </summary>
	Task<bool> Terminal_PrintPalletLabelsAsync(Guid documentId, string printer, string reportId, int numCopies, List<string> handlingUnitIdentifiers = null);
	Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies);
	/// <summary>
	/// Offline counterpart keyed by an offline shipping id, with an optional list of ssccCodes
	/// strings in place of handling unit identifiers.
	/// </summary>
	Task<bool> Terminal_PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string> ssccCodes = null);
	Task<bool> Terminal_PrintOfflineShipmentAsync(Guid offlineShippingId, string printer, string reportId, int numCopies);
	/// <summary>
	/// The connection members pass the Terminal entity rather than an id, unlike the Terminal
	/// created, updated and deleted members above.
	/// </summary>
	Task Terminal_Connected(Entities.Terminal terminal);
	Task Terminal_Disconnected(Entities.Terminal terminal);
	Task TradeLot_Created(Guid tradeLot);
	Task TradeLot_Updated(Guid tradeLot);
	Task TradeLot_Deleted(Guid tradeLot);
	Task UOM_Created(Guid uom);
	Task UOM_Updated(Guid uom);
	Task UOM_Deleted(Guid uom);
	Task User_Created(Guid user);
	Task User_Updated(Guid user);
	Task User_Deleted(Guid user);
	Task Vehicle_Created(Guid vehicle);
	Task Vehicle_Updated(Guid vehicle);
	Task Vehicle_Deleted(Guid vehicle);
	Task Vehicles_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
}
