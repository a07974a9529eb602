/*
 * Starts the Blazor WebAssembly client. It registers the two root components and puts the UI,
 * storage, API and business services into the dependency container. It then builds the host, adds
 * a console log for unhandled exceptions, stores the built service provider on ServiceLocator and
 * runs the host until it stops. Routes draws the router by hand: a matched route goes through
 * RouteView with MainLayout, and focus then moves to the page's first h1.
 */
using System;
using System.Threading.Tasks;
using Blazored.LocalStorage;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Lib;
using Bralebex.Client.Network;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Core.Caching;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Interfaces;
using Bralebex.Events.Services;
using Bralebex.Reporting.Interfaces;
using Bralebex.Server.Web.Hubs;
using Bralebex.Server.Web.Layout;
using Bralebex.Server.Web.Pages;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;

namespace Bralebex.Server.Web;

internal static class Program
{
    private static async Task Main(string[] args)
    {
        WebAssemblyHostBuilder builder = WebAssemblyHostBuilder.CreateDefault(args);
        // The string is a CSS selector for the host page element that Routes renders into;
        // "head::after" adds HeadOutlet content after the existing head content rather than
        // replacing it.
        builder.RootComponents.Add<Routes>("#app");
        builder.RootComponents.Add<HeadOutlet>("head::after");

        // Add User Interface Services
        builder.Services.AddMudServices(config =>
        {
            // Zero durations make snackbars appear and disappear at once, with no show or hide
            // animation.
            config.SnackbarConfiguration.ShowTransitionDuration = 0;
            config.SnackbarConfiguration.HideTransitionDuration = 0;
        }).AddMudExtensions().AddBlazoredLocalStorage().AddMemoryCache();

        // Add Application Services
        builder.Services.AddSingleton<LayoutService>();

        // Add API services
        builder.Services.AddSingleton<IApiClient, ApiClient>();
        // Both hub services are singletons, so every consumer shares one hub client and one hub
        // service for the app's lifetime.
        builder.Services.AddSingleton<IApiHubClient, ApiHubClient>();
        builder.Services.AddSingleton<ApiPrintServerService>();
        builder.Services.AddSingleton<ApiHubService>();

        // Barcode Processor
        builder.Services.AddTransient<BarcodeProcessor>();

        // Industry Services
        builder.Services.AddTransient<IBOMService, ApiBOMService>();
        builder.Services.AddTransient<ICarrierService, ApiCarrierService>();
        builder.Services.AddTransient<ICompanyService, ApiCompanyService>();
        builder.Services.AddTransient<ICustomerService, ApiCustomerService>();
        builder.Services.AddTransient<IDiagnosticsService, ApiDiagnosticsService>();
        builder.Services.AddTransient<IDocumentService, ApiDocumentService>();
        builder.Services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();
        builder.Services.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();
        builder.Services.AddTransient<IDocumentTypeService, ApiDocumentTypeService>();
        builder.Services.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>();
        builder.Services.AddTransient<IDriverService, ApiDriverService>();
        builder.Services.AddTransient<IEggProducerSiteService, ApiEggProducerSiteService>();
        builder.Services.AddTransient<IGS1Encoder, EvtevelGs1Encoder>();
        // EntityEventStore is a singleton among transient services, so each transient service that
        // resolves it gets the same store and sees the same events.
        builder.Services.AddSingleton<IEntityEventStore, EntityEventStore>();
        builder.Services.AddTransient<IHandlingUnitService, ApiHandlingUnitService>();
        builder.Services.AddTransient<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();
        builder.Services.AddTransient<IInventoryService, ApiInventoryService>();
        builder.Services.AddTransient<ILocationService, ApiLocationService>();
        builder.Services.AddTransient<ILotService, ApiLotService>();
        builder.Services.AddTransient<ILotTypeService, ApiLotTypeService>();
        builder.Services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();
        builder.Services.AddTransient<IPackSpecService, ApiPackSpecService>();
        builder.Services.AddTransient<IPackSpecProductService, ApiPackSpecProductService>();
        builder.Services.AddTransient<IProductService, ApiProductService>();
        builder.Services.AddTransient<IProductTypeService, ApiProductTypeService>();
        builder.Services.AddTransient<ProductionReplenishmentService>();
        builder.Services.AddTransient<IProductionRunService, ApiProductionRunService>();
        builder.Services.AddTransient<ApiReleaseService>();
        builder.Services.AddTransient<IReportFileService, ApiReportFileService>();
        builder.Services.AddTransient<ISeriesService, ApiSeriesService>();
        builder.Services.AddTransient<StockMovementHelperService>();
        builder.Services.AddTransient<ISequenceCounterService, ApiSequenceCounterService>();
        // As a singleton, this cache outlives the transient services that use it, so cached data
        // stays valid between resolutions.
        builder.Services.AddSingleton<IServiceCache, MemoryServiceCache>();
        // A factory is used because the constructor takes plain values (ApplicationType.Client and
        // false) that the container cannot supply itself.
        builder.Services.AddSingleton<IAppHelperService>(_ => new AppHelperService(ApplicationType.Client, false));
        builder.Services.AddTransient<ISupplierService, ApiSupplierService>();
        builder.Services.AddTransient<ITerminalService, ApiTerminalService>();
        builder.Services.AddTransient<ITerminalPrinterService, ApiTerminalPrinterService>();
        builder.Services.AddTransient<IUOMService, ApiUOMService>();
        builder.Services.AddTransient<IVehicleService, ApiVehicleService>();

        // Registrations must all be made before Build; services added to builder.Services after
        // this point are not seen by host.Services.
        WebAssemblyHost host = builder.Build();

        AppDomain.CurrentDomain.UnhandledException += (_, eventArgs) =>
        {
            // Only Exception instances are logged; any other thrown object is ignored without
            // output.
            if (eventArgs.ExceptionObject is Exception ex)
            {
                Console.Error.WriteLine($"An unhandled exception occurred: {ex}");
            }
        };

        // This is assigned after Build and before RunAsync, so code that resolves services through
        // ServiceLocator while the app runs gets this container.
        ServiceLocator.ServiceProvider = host.Services;

        try
        {
            // RunAsync keeps running for the app's lifetime; an exception from it is written to
            // the console, and Main then returns normally.
            await host.RunAsync();

        }
        catch (Exception ex)
        {
            Console.Error.WriteLine($"Caught exception: {ex}");
        }

    }
}

/// <summary>
/// The router render tree is built in code, so its frame sequence numbers are written out by hand.
/// </summary>
public class Routes : ComponentBase
{
    /// <summary>
    /// Each sequence number is a fixed literal that the renderer uses to match frames when it
    /// diffs, so numbers must stay unique and unchanged for each position rather than be computed.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Microsoft.AspNetCore.Components.Routing.Router>(0);
        // The router looks in this assembly for routable components, so pages defined elsewhere
        // are not matched.
        __builder.AddComponentParameter(1, "AppAssembly", typeof(Program).Assembly);
        __builder.AddComponentParameter(2, "NotFoundPage", typeof(NotFound));
        // For a matched route, the Found fragment gets the route's RouteData and passes it both to
        // RouteView and to FocusOnNavigate.
        __builder.AddAttribute(3, "Found", (Microsoft.AspNetCore.Components.RenderFragment<Microsoft.AspNetCore.Components.RouteData>)((RouteData routeData) => (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.OpenComponent<Microsoft.AspNetCore.Components.RouteView>(4);
            __builder2.AddComponentParameter(5, "RouteData", routeData);
            // Pages that declare no layout of their own are wrapped in MainLayout.
            __builder2.AddComponentParameter(6, "DefaultLayout", typeof(MainLayout));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(7, "\r\n        ");
            __builder2.OpenComponent<FocusOnNavigate>(8);
            __builder2.AddComponentParameter(9, nameof(FocusOnNavigate.RouteData), routeData);
            // After each navigation, focus moves to the first element that matches "h1", if the
            // page has one.
            __builder2.AddComponentParameter(10, nameof(FocusOnNavigate.Selector), "h1");
            __builder2.CloseComponent();
        })));
        __builder.CloseComponent();
    }
}
