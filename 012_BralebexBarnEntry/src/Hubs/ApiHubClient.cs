/*
 * Keeps the terminal's local database in step with the server's change notices. Each overridden
 * callback pairs a sync routine on DBSyncManager with the matching base callback, and
 * SyncThenRaise runs them in that order. So by the time the base raises its event, the local rows
 * already hold the change. Single-entity notices and batched "Changed" notices of the same kind
 * call the same sync routine; the ids only travel on to the base. Documents, products and terminal
 * templates need two sync calls each, so they use the static helpers at the end.
 */
using Bralebex.BarnEntry.Managers;
using Bralebex.Client.Hubs;
using Bralebex.Core.Entities;
using Bralebex.Events.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.BarnEntry.Hubs;

/// <summary>
/// The barn entry app's hub client: a change the server reports to data the terminal keeps in its
/// local database is first synced there through <see cref="DBSyncManager"/>, then raised as the
/// base does, so the screens read it again. The sync manager is resolved at the first notice, so
/// the start's connection does not set it up before the terminal is chosen.
/// </summary>
public class ApiHubClient(IEntityEventStore entityEventStore, IServiceProvider serviceProvider) : BaseApiHubClient(entityEventStore)
{
    /// <summary>
    /// The sync is awaited before the raise. A failure in the sync throws out of the callback, and
    /// the event is then not raised. DBSyncManager is looked up on every notice, and
    /// GetRequiredService throws if it is not registered.
    /// </summary>
    private async Task SyncThenRaise(Func<DBSyncManager, Task> sync, Func<Task> raise)
    {
        // The delegate is handed to the manager's SyncChange rather than invoked here, so the
        // per-kind routine runs inside that call.
        await serviceProvider.GetRequiredService<DBSyncManager>().SyncChange(sync);
        // raise forwards the notice's own arguments to the base implementation, unchanged.
        await raise();
    }

    /// <summary>
    /// The company has an update notice here, which re-syncs it through SyncCompany.
    /// </summary>
    public override Task Company_Updated(Guid id) => SyncThenRaise(m => m.SyncCompany(), () => base.Company_Updated(id));
    public override Task Customer_Created(Guid id) => SyncThenRaise(m => m.SyncCustomers(), () => base.Customer_Created(id));
    public override Task Customer_Deleted(Guid id) => SyncThenRaise(m => m.SyncCustomers(), () => base.Customer_Deleted(id));
    public override Task Customer_Updated(Guid id) => SyncThenRaise(m => m.SyncCustomers(), () => base.Customer_Updated(id));
    /// <summary>
    /// The created, updated and deleted id lists do not narrow the sync. SyncCustomers takes no
    /// arguments, so a batch of any size costs one SyncCustomers call.
    /// </summary>
    public override Task Customers_Changed(List<Guid> c, List<Guid> u, List<Guid> d) => SyncThenRaise(m => m.SyncCustomers(), () => base.Customers_Changed(c, u, d));
    /// <summary>
    /// Document notices go through the two-step helper, which syncs the remote documents and then
    /// the orders.
    /// </summary>
    public override Task Document_Created(Guid id) => SyncThenRaise(SyncRemoteDocumentsAndOrders, () => base.Document_Created(id));
    public override Task Document_Updated(Guid id) => SyncThenRaise(SyncRemoteDocumentsAndOrders, () => base.Document_Updated(id));
    public override Task Driver_Created(Guid id) => SyncThenRaise(m => m.SyncDrivers(), () => base.Driver_Created(id));
    public override Task Driver_Deleted(Guid id) => SyncThenRaise(m => m.SyncDrivers(), () => base.Driver_Deleted(id));
    public override Task Driver_Updated(Guid id) => SyncThenRaise(m => m.SyncDrivers(), () => base.Driver_Updated(id));
    /// <summary>
    /// As with Customers_Changed, a batch of driver ids still leads to a single SyncDrivers call.
    /// </summary>
    public override Task Drivers_Changed(List<Guid> c, List<Guid> u, List<Guid> d) => SyncThenRaise(m => m.SyncDrivers(), () => base.Drivers_Changed(c, u, d));
    public override Task EggProducerSite_Created(Guid id) => SyncThenRaise(m => m.SyncInternalEggProducerSites(), () => base.EggProducerSite_Created(id));
    public override Task EggProducerSite_Deleted(Guid id) => SyncThenRaise(m => m.SyncInternalEggProducerSites(), () => base.EggProducerSite_Deleted(id));
    public override Task EggProducerSite_Updated(Guid id) => SyncThenRaise(m => m.SyncInternalEggProducerSites(), () => base.EggProducerSite_Updated(id));
    public override Task EggSize_Created(Guid id) => SyncThenRaise(m => m.SyncEggSizes(), () => base.EggSize_Created(id));
    public override Task EggSize_Updated(Guid id) => SyncThenRaise(m => m.SyncEggSizes(), () => base.EggSize_Updated(id));
    public override Task EggSize_Deleted(Guid id) => SyncThenRaise(m => m.SyncEggSizes(), () => base.EggSize_Deleted(id));
    public override Task Employee_Created(Guid id) => SyncThenRaise(m => m.SyncEmployees(), () => base.Employee_Created(id));
    public override Task Employee_Deleted(Guid id) => SyncThenRaise(m => m.SyncEmployees(), () => base.Employee_Deleted(id));
    public override Task Employee_Updated(Guid id) => SyncThenRaise(m => m.SyncEmployees(), () => base.Employee_Updated(id));
    public override Task Employees_Changed(List<Guid> c, List<Guid> u, List<Guid> d) => SyncThenRaise(m => m.SyncEmployees(), () => base.Employees_Changed(c, u, d));
    /// <summary>
    /// Handling unit notices call the remote variant of the sync rather than a plain one.
    /// </summary>
    public override Task HandlingUnit_Created(Guid id) => SyncThenRaise(m => m.SyncRemoteHandlingUnits(), () => base.HandlingUnit_Created(id));
    public override Task HandlingUnit_Updated(Guid id) => SyncThenRaise(m => m.SyncRemoteHandlingUnits(), () => base.HandlingUnit_Updated(id));
    public override Task HandlingUnitType_Created(Guid id) => SyncThenRaise(m => m.SyncHandlingUnitTypes(), () => base.HandlingUnitType_Created(id));
    public override Task HandlingUnitType_Updated(Guid id) => SyncThenRaise(m => m.SyncHandlingUnitTypes(), () => base.HandlingUnitType_Updated(id));
    public override Task HandlingUnitType_Deleted(Guid id) => SyncThenRaise(m => m.SyncHandlingUnitTypes(), () => base.HandlingUnitType_Deleted(id));
    public override Task Location_Created(Guid id) => SyncThenRaise(m => m.SyncLocations(), () => base.Location_Created(id));
    public override Task Location_Deleted(Guid id) => SyncThenRaise(m => m.SyncLocations(), () => base.Location_Deleted(id));
    public override Task Location_Updated(Guid id) => SyncThenRaise(m => m.SyncLocations(), () => base.Location_Updated(id));
    /// <summary>
    /// Lots also use the remote variant, SyncRemoteLots, for created, deleted and updated notices
    /// alike.
    /// </summary>
    public override Task Lot_Created(Guid id) => SyncThenRaise(m => m.SyncRemoteLots(), () => base.Lot_Created(id));
    public override Task Lot_Deleted(Guid id) => SyncThenRaise(m => m.SyncRemoteLots(), () => base.Lot_Deleted(id));
    public override Task Lot_Updated(Guid id) => SyncThenRaise(m => m.SyncRemoteLots(), () => base.Lot_Updated(id));
    public override Task PackSpec_Created(Guid id) => SyncThenRaise(m => m.SyncPackSpecs(), () => base.PackSpec_Created(id));
    public override Task PackSpec_Deleted(Guid id) => SyncThenRaise(m => m.SyncPackSpecs(), () => base.PackSpec_Deleted(id));
    public override Task PackSpec_Updated(Guid id) => SyncThenRaise(m => m.SyncPackSpecs(), () => base.PackSpec_Updated(id));
    /// <summary>
    /// Product notices, whether single or batched, run the helper that syncs products and then
    /// their packagings.
    /// </summary>
    public override Task Product_Created(Guid id) => SyncThenRaise(SyncProducts, () => base.Product_Created(id));
    public override Task Product_Deleted(Guid id) => SyncThenRaise(SyncProducts, () => base.Product_Deleted(id));
    public override Task Product_Updated(Guid id) => SyncThenRaise(SyncProducts, () => base.Product_Updated(id));
    public override Task Products_Changed(List<Guid> c, List<Guid> u, List<Guid> d) => SyncThenRaise(SyncProducts, () => base.Products_Changed(c, u, d));
    public override Task ProductHandlingUnitTypeMapping_Created(Guid id) => SyncThenRaise(m => m.SyncProductHandlingUnitTypeMappings(), () => base.ProductHandlingUnitTypeMapping_Created(id));
    public override Task ProductHandlingUnitTypeMapping_Updated(Guid id) => SyncThenRaise(m => m.SyncProductHandlingUnitTypeMappings(), () => base.ProductHandlingUnitTypeMapping_Updated(id));
    public override Task ProductHandlingUnitTypeMapping_Deleted(Guid id) => SyncThenRaise(m => m.SyncProductHandlingUnitTypeMappings(), () => base.ProductHandlingUnitTypeMapping_Deleted(id));
    /// <summary>
    /// Report file notices carry the entity rather than an id. The same object is passed on to the
    /// base after SyncReportFiles finishes.
    /// </summary>
    public override Task ReportFile_Created(ReportFile reportFile) => SyncThenRaise(m => m.SyncReportFiles(), () => base.ReportFile_Created(reportFile));
    public override Task ReportFile_Updated(ReportFile reportFile) => SyncThenRaise(m => m.SyncReportFiles(), () => base.ReportFile_Updated(reportFile));
    public override Task ReportFile_Deleted(ReportFile reportFile) => SyncThenRaise(m => m.SyncReportFiles(), () => base.ReportFile_Deleted(reportFile));
    public override Task Series_Created(Guid id) => SyncThenRaise(m => m.SyncSeries(), () => base.Series_Created(id));
    public override Task Series_Deleted(Guid id) => SyncThenRaise(m => m.SyncSeries(), () => base.Series_Deleted(id));
    public override Task Series_Updated(Guid id) => SyncThenRaise(m => m.SyncSeries(), () => base.Series_Updated(id));
    public override Task Supplier_Created(Guid id) => SyncThenRaise(m => m.SyncSuppliers(), () => base.Supplier_Created(id));
    public override Task Supplier_Deleted(Guid id) => SyncThenRaise(m => m.SyncSuppliers(), () => base.Supplier_Deleted(id));
    public override Task Supplier_Updated(Guid id) => SyncThenRaise(m => m.SyncSuppliers(), () => base.Supplier_Updated(id));
    public override Task Suppliers_Changed(List<Guid> c, List<Guid> u, List<Guid> d) => SyncThenRaise(m => m.SyncSuppliers(), () => base.Suppliers_Changed(c, u, d));
    public override Task Terminal_Created(Guid id) => SyncThenRaise(m => m.SyncTerminals(), () => base.Terminal_Created(id));
    public override Task Terminal_Deleted(Guid id) => SyncThenRaise(m => m.SyncTerminals(), () => base.Terminal_Deleted(id));
    public override Task Terminal_Updated(Guid id) => SyncThenRaise(m => m.SyncTerminals(), () => base.Terminal_Updated(id));
    /// <summary>
    /// Template notices use the helper that also syncs the template screens, so the screens are
    /// synced after every template notice, before the base raises it.
    /// </summary>
    public override Task TerminalTemplate_Created(Guid id) => SyncThenRaise(SyncTerminalTemplates, () => base.TerminalTemplate_Created(id));
    public override Task TerminalTemplate_Deleted(Guid id) => SyncThenRaise(SyncTerminalTemplates, () => base.TerminalTemplate_Deleted(id));
    public override Task TerminalTemplate_Updated(Guid id) => SyncThenRaise(SyncTerminalTemplates, () => base.TerminalTemplate_Updated(id));
    public override Task TradeLot_Created(Guid id) => SyncThenRaise(m => m.SyncTradeLots(), () => base.TradeLot_Created(id));
    public override Task TradeLot_Deleted(Guid id) => SyncThenRaise(m => m.SyncTradeLots(), () => base.TradeLot_Deleted(id));
    public override Task TradeLot_Updated(Guid id) => SyncThenRaise(m => m.SyncTradeLots(), () => base.TradeLot_Updated(id));
    public override Task UOM_Created(Guid id) => SyncThenRaise(m => m.SyncUOMs(), () => base.UOM_Created(id));
    public override Task UOM_Deleted(Guid id) => SyncThenRaise(m => m.SyncUOMs(), () => base.UOM_Deleted(id));
    public override Task UOM_Updated(Guid id) => SyncThenRaise(m => m.SyncUOMs(), () => base.UOM_Updated(id));
    public override Task User_Created(Guid id) => SyncThenRaise(m => m.SyncUsers(), () => base.User_Created(id));
    public override Task User_Deleted(Guid id) => SyncThenRaise(m => m.SyncUsers(), () => base.User_Deleted(id));
    public override Task User_Updated(Guid id) => SyncThenRaise(m => m.SyncUsers(), () => base.User_Updated(id));
    public override Task Vehicle_Created(Guid id) => SyncThenRaise(m => m.SyncVehicles(), () => base.Vehicle_Created(id));
    public override Task Vehicle_Deleted(Guid id) => SyncThenRaise(m => m.SyncVehicles(), () => base.Vehicle_Deleted(id));
    public override Task Vehicle_Updated(Guid id) => SyncThenRaise(m => m.SyncVehicles(), () => base.Vehicle_Updated(id));
    /// <summary>
    /// Vehicles_Changed is handled like the other batched notices: one sync call, and the id lists
    /// go only to the base.
    /// </summary>
    public override Task Vehicles_Changed(List<Guid> c, List<Guid> u, List<Guid> d) => SyncThenRaise(m => m.SyncVehicles(), () => base.Vehicles_Changed(c, u, d));

    // The customer orders are kept apart from the documents of the building's locations.
    private static async Task SyncRemoteDocumentsAndOrders(DBSyncManager m)
    {
        // Documents are synced before orders, and each await finishes before the next call starts.
        // If SyncRemoteDocuments throws, SyncOrders and the raise are both skipped.
        await m.SyncRemoteDocuments();
        await m.SyncOrders();
    }

    // A product's packagings are stored apart from it.
    private static async Task SyncProducts(DBSyncManager m)
    {
        // Products first, then packagings, one after the other. An exception from SyncProducts
        // skips both the packaging sync and the raise.
        await m.SyncProducts();
        await m.SyncProductPackagings();
    }

    /// <summary>
    /// Templates first, then their screens, in sequence. Like the other helpers, it is static and
    /// works only through the manager it is given.
    /// </summary>
    private static async Task SyncTerminalTemplates(DBSyncManager m)
    {
        await m.SyncTerminalTemplates();
        await m.SyncTerminalTemplateScreens();
    }
}
