/*
 * Connects server-to-client hub messages on a SignalR HubConnection to methods of an
 * IApiHubClientAutoGen provider. For each message name, SignalR's On overload receives two things:
 * the argument types to deserialize, and a lambda that passes the deserialized values unchanged to
 * the provider method of the same name, returning that method's task to SignalR. Most messages
 * carry a single Guid id for a created, updated or deleted record. Others carry one of three
 * payloads: three Guid lists describing a bulk change, a whole entity object, or the parameters of
 * a print request. All registrations are collected into one array of IDisposable handles, which
 * the caller keeps and disposes to detach the provider from the connection.
 */
using Bralebex.Core.Interfaces;
using System.Collections.Generic;
using System;

namespace Bralebex.Client.Proxies
{
public static partial class HubConnectionExtensions
{
    /// <summary>
    /// Registers every handler in a single call and returns their subscription handles in the order
    /// they are listed. Nothing here checks connection or provider. A null provider is captured as
    /// is, and each handler then throws NullReferenceException only when its message arrives. A
    /// failure in any On call ends the method before the array exists, so handlers registered
    /// earlier in that same call stay attached with no handle returned for them. Calling this twice
    /// on one connection without disposing the first array adds a second set of handlers, and each
    /// message then reaches the provider twice.
    /// </summary>
    private static IDisposable[] RegisterBralebexCoreInterfacesIApiHubClientAutoGen(Microsoft.AspNetCore.SignalR.Client.HubConnection connection, IApiHubClientAutoGen provider)
    {
        // The SignalR class is written with its full namespace because, inside this class of the
        // same name, a bare HubConnectionExtensions would resolve to this class. The static call
        // does exactly what connection.On(...) would. The collection expression builds an
        // IDisposable array, and disposing one element removes only that handler from the
        // connection.
        return [
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Carrier_Created", (carrier) => {
            // The type argument tells SignalR to deserialize the single message argument as a
            // Guid. The string is the method name the server sends and must match it for this
            // handler to run. Because the lambda returns the provider's result, it binds to the
            // Func overload, so the provider method has to return a Task, which SignalR treats as
            // the handler's completion.
            return provider.Carrier_Created(carrier);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Carrier_Updated", (carrier) => {
            // The lambda parameter name is local only. Hub arguments bind by position, so renaming
            // carrier changes nothing on the wire, while renaming the string breaks the link to
            // the server.
            return provider.Carrier_Updated(carrier);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Carrier_Deleted", (carrier) => {
            return provider.Carrier_Deleted(carrier);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Company_Updated", (company) => {
            // Company is bound for Updated only; this list has no Created or Deleted name for it.
            return provider.Company_Updated(company);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Customer_Created", (customer) => {
            return provider.Customer_Created(customer);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Customer_Updated", (customer) => {
            return provider.Customer_Updated(customer);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Customer_Deleted", (customer) => {
            return provider.Customer_Deleted(customer);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>(connection, "Customers_Changed", (createdIds, updatedId, deletedIds) => {
            // Bulk change messages carry three List<Guid> arguments, ordered created, updated,
            // deleted, and the type arguments must follow the order the server sends. Two swapped
            // lists would still deserialize but would land in the wrong parameter. The lists are
            // passed on as received with no check: an empty list arrives empty, and a null sent by
            // the server reaches the provider as null. Example: a payload of ([a], [], [b, c])
            // calls Customers_Changed with one created id, no updated ids and two deleted ids.
            return provider.Customers_Changed(createdIds, updatedId, deletedIds);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Document_Created", (document) => {
            return provider.Document_Created(document);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Document_Updated", (document) => {
            return provider.Document_Updated(document);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::Bralebex.Core.Entities.DocumentLease>(connection, "DocumentLease_Created", (documentLease) => {
            // Unlike the id-only messages, lease events carry the whole DocumentLease, which
            // SignalR rebuilds as a new client-side object from the payload. The entity's shape
            // must therefore stay compatible with what the server serializes, or binding fails for
            // this message. Even the Deleted message receives the full object rather than an id.
            return provider.DocumentLease_Created(documentLease);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::Bralebex.Core.Entities.DocumentLease>(connection, "DocumentLease_Updated", (documentLease) => {
            return provider.DocumentLease_Updated(documentLease);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::Bralebex.Core.Entities.DocumentLease>(connection, "DocumentLease_Deleted", (documentLease) => {
            return provider.DocumentLease_Deleted(documentLease);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Driver_Created", (driver) => {
            return provider.Driver_Created(driver);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Driver_Updated", (driver) => {
            return provider.Driver_Updated(driver);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Driver_Deleted", (driver) => {
            return provider.Driver_Deleted(driver);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>(connection, "Drivers_Changed", (createdIds, updatedId, deletedIds) => {
            // Drivers_Changed uses the same three-list layout and ordering rule as
            // Customers_Changed above, with the provider receiving the lists exactly as
            // deserialized.
            return provider.Drivers_Changed(createdIds, updatedId, deletedIds);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggGrader_Created", (eggGrader) => {
            return provider.EggGrader_Created(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggGrader_Updated", (eggGrader) => {
            return provider.EggGrader_Updated(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggGrader_Deleted", (eggGrader) => {
            return provider.EggGrader_Deleted(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggGraderProduct_Created", (eggGrader) => {
            // The EggGraderProduct and EggProducerSite handlers reuse the lambda parameter name
            // eggGrader. Binding is positional and the value goes straight to the named provider
            // method, so the name has no effect on which record the id refers to.
            return provider.EggGraderProduct_Created(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggGraderProduct_Updated", (eggGrader) => {
            return provider.EggGraderProduct_Updated(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggGraderProduct_Deleted", (eggGrader) => {
            return provider.EggGraderProduct_Deleted(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggProducerSite_Created", (eggGrader) => {
            return provider.EggProducerSite_Created(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggProducerSite_Updated", (eggGrader) => {
            return provider.EggProducerSite_Updated(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggProducerSite_Deleted", (eggGrader) => {
            return provider.EggProducerSite_Deleted(eggGrader);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggSize_Created", (eggSize) => {
            return provider.EggSize_Created(eggSize);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggSize_Updated", (eggSize) => {
            return provider.EggSize_Updated(eggSize);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "EggSize_Deleted", (eggSize) => {
            return provider.EggSize_Deleted(eggSize);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Employee_Created", (employee) => {
            return provider.Employee_Created(employee);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Employee_Updated", (employee) => {
            return provider.Employee_Updated(employee);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Employee_Deleted", (employee) => {
            return provider.Employee_Deleted(employee);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>(connection, "Employees_Changed", (createdIds, updatedId, deletedIds) => {
            // Employees_Changed repeats the three-list shape. The id-level Employee_Created,
            // Employee_Updated and Employee_Deleted handlers are registered separately, so the
            // provider may receive per-record and bulk messages for the same kind of record.
            return provider.Employees_Changed(createdIds, updatedId, deletedIds);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Location_Created", (location) => {
            return provider.Location_Created(location);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Location_Updated", (location) => {
            return provider.Location_Updated(location);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Location_Deleted", (location) => {
            return provider.Location_Deleted(location);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Lot_Created", (lot) => {
            // Lot events follow the plain pattern: one Guid in, one provider call out, with the
            // provider's task handed back to SignalR.
            return provider.Lot_Created(lot);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Lot_Updated", (lot) => {
            return provider.Lot_Updated(lot);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Lot_Deleted", (lot) => {
            return provider.Lot_Deleted(lot);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "HandlingUnit_Created", (handlingUnit) => {
            // HandlingUnit is bound for Created and Updated only; no HandlingUnit_Deleted name
            // appears in this list.
            return provider.HandlingUnit_Created(handlingUnit);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "HandlingUnit_Updated", (handlingUnit) => {
            return provider.HandlingUnit_Updated(handlingUnit);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "HandlingUnitType_Created", (handlingUnitType) => {
            return provider.HandlingUnitType_Created(handlingUnitType);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "HandlingUnitType_Updated", (handlingUnitType) => {
            return provider.HandlingUnitType_Updated(handlingUnitType);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "HandlingUnitType_Deleted", (handlingUnitType) => {
            return provider.HandlingUnitType_Deleted(handlingUnitType);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "OfflineShipment_Created", (offlineShipmentId) => {
            // OfflineShipment is also bound for Created and Updated only. Its parameter name ends
            // in Id, but the value is the same single Guid as in the other id messages.
            return provider.OfflineShipment_Created(offlineShipmentId);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "OfflineShipment_Updated", (offlineShipmentId) => {
            return provider.OfflineShipment_Updated(offlineShipmentId);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "PackSpec_Created", (packSpec) => {
            return provider.PackSpec_Created(packSpec);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "PackSpec_Updated", (packSpec) => {
            return provider.PackSpec_Updated(packSpec);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "PackSpec_Deleted", (packSpec) => {
            return provider.PackSpec_Deleted(packSpec);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Product_Created", (product) => {
            return provider.Product_Created(product);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Product_Updated", (product) => {
            return provider.Product_Updated(product);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Product_Deleted", (product) => {
            return provider.Product_Deleted(product);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>(connection, "Products_Changed", (createdIds, updatedId, deletedIds) => {
            // Products_Changed is another three-list bulk message. Its three type arguments must
            // stay in step with the three lambda parameters and the provider method's parameters.
            return provider.Products_Changed(createdIds, updatedId, deletedIds);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "ProductHandlingUnitTypeMapping_Created", (productHandlingUnitTypeMappingId) => {
            return provider.ProductHandlingUnitTypeMapping_Created(productHandlingUnitTypeMappingId);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "ProductHandlingUnitTypeMapping_Updated", (productHandlingUnitTypeMappingId) => {
            return provider.ProductHandlingUnitTypeMapping_Updated(productHandlingUnitTypeMappingId);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "ProductHandlingUnitTypeMapping_Deleted", (productHandlingUnitTypeMappingId) => {
            return provider.ProductHandlingUnitTypeMapping_Deleted(productHandlingUnitTypeMappingId);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "ProductionRun_Created", (productionRunId) => {
            return provider.ProductionRun_Created(productionRunId);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "ProductionRun_Updated", (productionRunId) => {
            return provider.ProductionRun_Updated(productionRunId);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "ProductionRun_Deleted", (productionRunId) => {
            return provider.ProductionRun_Deleted(productionRunId);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::Bralebex.Core.Entities.ReportFile>(connection, "ReportFile_Created", (reportFile) => {
            // Report file events carry the whole ReportFile entity rather than an id, so the
            // payload must bind to that type for any of the three handlers to be invoked.
            return provider.ReportFile_Created(reportFile);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::Bralebex.Core.Entities.ReportFile>(connection, "ReportFile_Updated", (reportFile) => {
            return provider.ReportFile_Updated(reportFile);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::Bralebex.Core.Entities.ReportFile>(connection, "ReportFile_Deleted", (reportFile) => {
            return provider.ReportFile_Deleted(reportFile);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Role_Created", (role) => {
            return provider.Role_Created(role);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Role_Updated", (role) => {
            return provider.Role_Updated(role);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Role_Deleted", (role) => {
            return provider.Role_Deleted(role);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Series_Created", (series) => {
            return provider.Series_Created(series);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Series_Updated", (series) => {
            return provider.Series_Updated(series);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Series_Deleted", (series) => {
            return provider.Series_Deleted(series);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Supplier_Created", (supplier) => {
            return provider.Supplier_Created(supplier);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Supplier_Updated", (supplier) => {
            return provider.Supplier_Updated(supplier);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Supplier_Deleted", (supplier) => {
            return provider.Supplier_Deleted(supplier);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>(connection, "Suppliers_Changed", (createdIds, updatedId, deletedIds) => {
            // Suppliers_Changed uses the same created, updated, deleted list order as the other
            // bulk messages.
            return provider.Suppliers_Changed(createdIds, updatedId, deletedIds);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Terminal_Created", (terminal) => {
            return provider.Terminal_Created(terminal);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Terminal_Updated", (terminal) => {
            return provider.Terminal_Updated(terminal);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Terminal_Deleted", (terminal) => {
            return provider.Terminal_Deleted(terminal);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "TerminalTemplate_Created", (terminalTemplate) => {
            return provider.TerminalTemplate_Created(terminalTemplate);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "TerminalTemplate_Updated", (terminalTemplate) => {
            return provider.TerminalTemplate_Updated(terminalTemplate);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "TerminalTemplate_Deleted", (terminalTemplate) => {
            return provider.TerminalTemplate_Deleted(terminalTemplate);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<global::System.String>>(connection, "Terminal_PrintPalletLabelsAsync", (documentId, printer, reportId, numCopies, handlingUnitIdentifiers) => {
            // Print commands bind five positional arguments: a Guid document id, printer and
            // report identifiers as strings, a copy count as Int32, and a list of handling unit
            // identifiers. Nothing is validated here. A zero or negative numCopies, an empty list
            // or null strings go straight to the provider. The type list and the lambda must have
            // the same arity, so an added server argument means changing the type arguments, the
            // lambda and the provider signature together.
            return provider.Terminal_PrintPalletLabelsAsync(documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid, global::System.String, global::System.String, global::System.Int32>(connection, "Terminal_PrintDocumentAsync", (documentId, printer, reportId, numCopies) => {
            // Same as the pallet label command minus the identifier list, so it takes four type
            // arguments. A five-argument payload sent under this name would not match this
            // handler's signature.
            return provider.Terminal_PrintDocumentAsync(documentId, printer, reportId, numCopies);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<global::System.String>>(connection, "Terminal_PrintOfflinePalletLabelsAsync", (offlineShippingId, printer, reportId, numCopies, ssccCodes) => {
            // The offline variants take the offline shipment's Guid first, and for labels a list
            // the lambda calls ssccCodes. Like the other print handlers, they only hand the values
            // to the provider.
            return provider.Terminal_PrintOfflinePalletLabelsAsync(offlineShippingId, printer, reportId, numCopies, ssccCodes);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid, global::System.String, global::System.String, global::System.Int32>(connection, "Terminal_PrintOfflineShipmentAsync", (offlineShippingId, printer, reportId, numCopies) => {
            // Offline shipment printing mirrors Terminal_PrintDocumentAsync, with the same four
            // argument types in the same order.
            return provider.Terminal_PrintOfflineShipmentAsync(offlineShippingId, printer, reportId, numCopies);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::Bralebex.Core.Entities.Terminal>(connection, "Terminal_Connected", (terminal) => {
            // Connection status messages carry the whole Terminal entity, deserialized on the
            // client, so the provider sees the terminal's state as the server sent it rather than
            // looking it up by id.
            return provider.Terminal_Connected(terminal);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::Bralebex.Core.Entities.Terminal>(connection, "Terminal_Disconnected", (terminal) => {
            // Disconnected uses the same entity type as Connected, so a change to Terminal's
            // serialized shape affects both handlers.
            return provider.Terminal_Disconnected(terminal);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "TradeLot_Created", (tradeLot) => {
            return provider.TradeLot_Created(tradeLot);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "TradeLot_Updated", (tradeLot) => {
            return provider.TradeLot_Updated(tradeLot);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "TradeLot_Deleted", (tradeLot) => {
            return provider.TradeLot_Deleted(tradeLot);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "UOM_Created", (uom) => {
            // UOM events use the plain single-Guid pattern. The string and the provider method
            // name are spelled identically, but only the string decides which server message
            // triggers the call.
            return provider.UOM_Created(uom);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "UOM_Updated", (uom) => {
            return provider.UOM_Updated(uom);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "UOM_Deleted", (uom) => {
            return provider.UOM_Deleted(uom);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "User_Created", (user) => {
            return provider.User_Created(user);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "User_Updated", (user) => {
            // User events are registered like the other id messages. Disposing the returned handle
            // for one of them removes just that handler and leaves the rest of the array's
            // registrations active.
            return provider.User_Updated(user);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "User_Deleted", (user) => {
            return provider.User_Deleted(user);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Vehicle_Created", (vehicle) => {
            return provider.Vehicle_Created(vehicle);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Vehicle_Updated", (vehicle) => {
            return provider.Vehicle_Updated(vehicle);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Guid>(connection, "Vehicle_Deleted", (vehicle) => {
            return provider.Vehicle_Deleted(vehicle);
        }),
        Microsoft.AspNetCore.SignalR.Client.HubConnectionExtensions.On<global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>>(connection, "Vehicles_Changed", (createdIds, updatedId, deletedIds) => {
            // The array holds one handle for each On call in source order. Disposing every element
            // detaches the provider completely, after which the connection no longer holds the
            // lambdas that capture it.
            return provider.Vehicles_Changed(createdIds, updatedId, deletedIds);
        })
        ];
    }
}
}
