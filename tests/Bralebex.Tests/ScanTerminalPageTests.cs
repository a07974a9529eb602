/*
 * Renders each scan terminal page with bUnit inside MainLayout, whose ApiClient connects to the
 * shared in-process server. Each test first creates its own data through a separate TestClient,
 * namely a terminal, a packing centre with two warehouses and a series, all named with a random
 * key. It then opens a ScanTerminal whose stored terminal id points at that data. Results are
 * checked in the rendered markup and again by reading back through the test client. Because server
 * replies and notices arrive asynchronously, every check and tap retries for up to Wait. The await
 * using declarations dispose the terminal before the data, so the page disconnects before the test
 * client does.
 */
using System.Text.Json;
using Blazored.LocalStorage;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Lib;
using Bralebex.Client.Network;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Core.Caching;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Interfaces;
using Bralebex.Events.Services;
using Bralebex.Reporting.Interfaces;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Hubs;
using Bralebex.Server.Web.Layout;
using Bralebex.Server.Web.Pages;
using Bralebex.Server.Web.Services;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using MudBlazor.Services;
using MudExtensions.Services;

namespace Bralebex.Tests;

/// <summary>
/// The scan terminal's pages (020), each rendered by bUnit inside the app's own layout, which
/// connects to the in-process server as the browser app does and hands the page its terminal.
/// </summary>
[Collection(ServerCollection.Name)]
public sealed class ScanTerminalPageTests(ServerFixture server)
{
    /// <summary>
    /// Upper bound for every WaitForAssertion here; an assertion is retried until it passes or this
    /// time runs out.
    /// </summary>
    internal static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task Layout_WithNoStoredTerminal_AsksForOneThenShowsHome()
    {
        await using var data = await TerminalData.CreateAsync(server);
        // With a null id no localStorage.getItem result is set up, so in loose mode the read
        // returns a default and the layout finds no stored terminal.
        await using var terminal = new ScanTerminal(server, storedTerminalId: null);

        var cut = terminal.RenderPage<Home>();
        // The terminal choice, opened as a tap on its select does.
        cut.WaitForAssertion(() => cut.FindComponent<MudSelect<Terminal>>().Find(".mud-input-control").MouseDown(), Wait);
        // The random key makes the terminal's name unique, so only this test's terminal matches.
        Click(cut, ".mud-list-item", e => e.TextContent.Contains(data.Terminal.Name));
        Click(cut, "button", b => b.TextContent.Contains("Confirmar"));

        cut.WaitForAssertion(() => Assert.Contains("Operações Disponíveis", cut.Markup), Wait);
        // Exactly one setItem call is expected, and it stores the JSON of the id, which is the
        // same form the constructor hands back for a stored terminal.
        var stored = terminal.JSInterop.Invocations["localStorage.setItem"].Single();
        Assert.Equal(("terminalId", JsonSerializer.Serialize(data.Terminal.Id)), ((string)stored.Arguments[0]!, (string)stored.Arguments[1]!));
    }

    [Fact]
    public async Task Home_ShowsTheServersCounts()
    {
        await using var data = await TerminalData.CreateAsync(server);
        await data.CreateDocumentAsync(DocumentType.MSId, DocumentStatus.OpenId);
        // Other tests on the shared server may leave open MS documents, so the card is compared
        // with the server's own count rather than with 1.
        var openMs = await data.Client.Get<IDocumentService>().GetCountAsync(new DocumentFilter { DocumentTypeId = DocumentType.MSId, DocumentStatusIds = [DocumentStatus.OpenId] });
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);

        var cut = terminal.RenderPage<Home>();

        cut.WaitForAssertion(() => Assert.Contains("Movimentos Internos", cut.Markup), Wait);
        var card = cut.FindComponents<OperationCardComponent>().Single(c => c.Instance.Name == "Movimentos Internos");
        Assert.True(openMs >= 1);
        Assert.Equal(openMs, card.Instance.Count);
        // The count must appear as a text node of its own in the card's markup.
        Assert.Contains($">{openMs}<", card.Markup);
    }

    [Fact]
    public async Task TerminalSettings_SavesTheChosenLocation()
    {
        await using var data = await TerminalData.CreateAsync(server);
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = terminal.RenderPage<Home>();
        cut.WaitForAssertion(() => Assert.Contains("Operações Disponíveis", cut.Markup), Wait);

        // The settings open from the button that holds the gear icon.
        Click(cut, "button", b => b.QuerySelector("i.fa-gear") != null);
        cut.WaitForAssertion(() => Assert.Contains("Local Atual", cut.Markup), Wait);
        var locationSelect = cut.FindComponent<MudSelect<Location>>();
        // The select starts at the terminal's saved location, which is the packing centre.
        cut.WaitForAssertion(() => Assert.Equal(data.PackingCentre.Id, locationSelect.Instance.Value?.Id), Wait);
        // The location is fetched from the server and then passed to ValueChanged, as a choice in
        // the select would pass it.
        var warehouse = (await data.Client.Get<ILocationService>().GetAllAsync(null, null, null)).Single(l => l.Id == data.WarehouseA.Id);
        await cut.InvokeAsync(() => locationSelect.Instance.ValueChanged.InvokeAsync(warehouse));
        Click(cut, "button", b => b.TextContent.Trim() == "Gravar");

        cut.WaitForAssertion(() => Assert.Contains("Registo Atualizado!", cut.Markup), Wait);
        // The stored location is read back through a terminal service over the test client's
        // ApiClient.
        var saved = await new ApiTerminalService(data.Client.Get<IApiClient>(), data.Client.Events).FindByIdAsync(data.Terminal.Id!.Value);
        Assert.Equal(data.WarehouseA.Id, saved.LocationId);
    }

    [Fact]
    public async Task DocumentList_ShowsTheOpenDocumentsOfTheType()
    {
        await using var data = await TerminalData.CreateAsync(server);
        var document = await data.CreateDocumentAsync(DocumentType.MSId, DocumentStatus.OpenId);
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);

        // Route parameters are passed by name, so the names must match the page's parameter
        // properties.
        var cut = terminal.RenderPage<DocumentList>(("DocType", "MS"));

        cut.WaitForAssertion(() => Assert.Contains(document.Barcode, cut.Markup), Wait);
        // Each listed document links to its own route under its type.
        Assert.Contains($"Documents/MS/{document.Barcode}", cut.Markup);
    }

    [Fact]
    public async Task DocumentNew_SavesTheDocumentOnTheServer()
    {
        await using var data = await TerminalData.CreateAsync(server);
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);

        var cut = terminal.RenderPage<DocumentNew>(("DocTypeCode", "MS"));
        // Two selects, origin and destination; the origin is expected to start at warehouse A.
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindComponents<LocationSelect>().Count), Wait);
        var selects = cut.FindComponents<LocationSelect>();
        Assert.Equal(data.WarehouseA.Id, selects[0].Instance.Value?.Id);
        // LocationsByParent groups the choices, so the groups are flattened to find warehouse B.
        var destination = selects[1].Instance.LocationsByParent.Values.SelectMany(l => l).Single(l => l.Id == data.WarehouseB.Id);
        await cut.InvokeAsync(() => selects[1].Instance.ValueChanged.InvokeAsync(destination));
        Click(cut, "button", b => b.TextContent.Trim() == "Confirmar");

        // After saving, the page navigates to the new document, whose barcode starts with "MS";
        // the last segment of the URI is taken as the barcode.
        cut.WaitForAssertion(() => Assert.Contains("/scan-terminal/Documents/MS/MS", terminal.Navigation.Uri), Wait);
        var barcode = terminal.Navigation.Uri.Split('/').Last();
        var saved = await data.Client.Get<IDocumentService>().FindByBarcodeAsync(barcode);
        // The series is the terminal's own, created with the test data.
        Assert.Equal((DocumentType.MSId, data.WarehouseA.Id, data.WarehouseB.Id, data.Series.Id),
            (saved!.DocumentTypeId, saved.OriginLocationId, saved.DestinationLocationId, saved.SeriesId));
    }

    [Fact]
    public async Task DocumentEdit_ScanningAProductAddsALineThatIsSaved()
    {
        await using var data = await TerminalData.CreateAsync(server);
        // 24 units of a new product in a new lot in warehouse A, ready to be scanned.
        var (product, lot) = await data.CreateStockAsync(24);
        var document = await data.CreateDocumentAsync(DocumentType.MSId, DocumentStatus.OpenId);
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = terminal.RenderPage<DocumentEdit>(("DocTypeCode", "MS"), ("Barcode", document.Barcode));
        cut.WaitForAssertion(() => Assert.Contains(document.Barcode, cut.Markup), Wait);

        // As the global key listener does when the scanner ends a code with Enter.
        await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter($"01{data.Gtin}10{lot.Code}"));
        // The Confirmar button only appears once the scan has been processed, so it is waited for
        // before it is tapped.
        cut.WaitForAssertion(() => Assert.Contains(cut.FindAll("button"), b => b.TextContent.Trim() == "Confirmar"), Wait);
        Click(cut, "button", b => b.TextContent.Trim() == "Confirmar");
        cut.WaitForAssertion(() => Assert.Contains(product.Name!, cut.Markup), Wait);
        Click(cut, "button", b => b.TextContent.Trim() == "Gravar");

        cut.WaitForAssertion(() => Assert.Contains("Documento Atualizado!", cut.Markup), Wait);
        var saved = await data.Client.Get<IDocumentService>().FindByIdAsync(document.Id!.Value, ["DocumentLines.DocumentLineAllocations"]);
        var line = Assert.Single(saved.DocumentLines!);
        Assert.Equal(product.Id, line.ProductId);
        // The single allocation must carry the lot that was scanned, not only the product.
        Assert.Equal(lot.Id, Assert.Single(line.DocumentLineAllocations!).LotId);
    }

    [Fact]
    public async Task Transport_ScanningADocumentFinishesItsTransport()
    {
        await using var data = await TerminalData.CreateAsync(server);
        // The document starts in transit, which is the status the transport scan finishes.
        var document = await data.CreateDocumentAsync(DocumentType.GTId, DocumentStatus.InTransitId);
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = terminal.RenderPage<Transport>();

        // The link with the barcode icon switches the page into reading mode.
        Click(cut, "a", a => a.QuerySelector("i.fa-barcode") != null);
        cut.WaitForAssertion(() => Assert.Contains("Leia o codigo de barras", cut.Markup), Wait);
        await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter(document.Barcode));

        cut.WaitForAssertion(() => Assert.Contains("transporte concluido", cut.Markup), Wait);
        var saved = await data.Client.Get<IDocumentService>().FindByIdAsync(document.Id!.Value);
        Assert.Equal(DocumentStatus.FinishedId, saved.DocumentStatusId);
    }

    [Fact]
    public async Task ProductionRun_ShowsTheRunOfItsGrader()
    {
        await using var data = await TerminalData.CreateAsync(server);
        // The grader sits in the terminal's packing centre, whose name the page is expected to
        // show.
        var grader = await data.Client.CreateEggGraderAsync("G" + data.Key, data.PackingCentre);
        var product = await data.Client.CreateProductAsync("PR" + data.Key, data.Gtin);
        var runs = data.Client.Get<IProductionRunService>();
        var runId = await runs.SaveAsync(new ProductionRun
        {
            Date = DateTime.Today, StartDateTime = DateTime.Now, EggGraderId = grader.Id, PackingCenterLocationId = data.PackingCentre.Id,
            ProductionRunStatusId = ProductionRunStatus.InProgressId
        });
        await runs.AddProductAsync(runId, new ProductionRunProduct { ProductId = product.Id, PlannedQuantity = 360 });
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);

        // The run is chosen by its id as a route parameter.
        var cut = terminal.RenderPage<ProductionRunPage>(("Id", runId));

        cut.WaitForAssertion(() => Assert.Contains(grader.Name!, cut.Markup), Wait);
        Assert.Contains("Leia Código do Volume", cut.Markup);
        Assert.Contains(data.PackingCentre.Name!, cut.Markup);
    }

    [Fact]
    public async Task OfflineShipment_IsShownAndSavedAgain()
    {
        await using var data = await TerminalData.CreateAsync(server);
        var shipment = await data.CreateOfflineShipmentAsync();
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = terminal.RenderPage<OfflineShipmentEdit>(("Barcode", shipment.Barcode));
        cut.WaitForAssertion(() => Assert.Contains(shipment.Barcode, cut.Markup), Wait);

        // Saved again with no edits made.
        Click(cut, "button", b => b.TextContent.Trim() == "Gravar");

        cut.WaitForAssertion(() => Assert.Contains("Documento Atualizado!", cut.Markup), Wait);
        var saved = await data.Shipments.FindByBarcodeAsync(shipment.Barcode, null);
        // The save sets the shipment date to today.
        Assert.Equal(DateTime.Today, saved!.ShipmentDate);
    }

    /// <summary>
    /// Taps the last element that matches; the server's notices may re-render the page between
    /// finding and tapping, so it is found again until the tap lands.
    /// </summary>
    internal static void Click(IRenderedComponent<MainLayout> cut, string selector, Func<AngleSharp.Dom.IElement, bool> match)
    {
        // Last throws when nothing matches, and WaitForAssertion retries on the throw, so finding
        // and tapping happen together in each attempt and a re-rendered element is found again.
        cut.WaitForAssertion(() => cut.FindAll(selector).Last(match).Click(), Wait);
    }

    /// <summary>
    /// The scan terminal's services, registered as 020's Program registers them, over a real
    /// ApiClient that the layout connects to the test server; JS calls (boot loader, key listener,
    /// audio, local storage) go to bUnit's JS interop.
    /// </summary>
    internal sealed class ScanTerminal : BunitContext
    {
        public ScanTerminal(ServerFixture server, Guid? storedTerminalId)
        {
            // In loose mode, JS calls with no setup return default values instead of throwing.
            JSInterop.Mode = JSRuntimeMode.Loose;
            if (storedTerminalId != null)
            {
                // The predicate accepts every argument, so a read of any key returns the stored
                // terminal id as JSON.
                JSInterop.Setup<string>("localStorage.getItem", _ => true).SetResult(JsonSerializer.Serialize(storedTerminalId));
            }

            // The app finds the hub at its own page's host and port.
            Navigation = new TerminalNavigationManager(new Uri(server.BaseAddress, "scan-terminal/").ToString());
            // The same instance is kept in Navigation so that tests can read the URI the pages
            // navigate to.
            Services.AddSingleton<NavigationManager>(Navigation);

            Services.AddMudServices(config =>
            {
                // Zero transition times let snackbar messages show up without waiting for their
                // animations.
                config.SnackbarConfiguration.ShowTransitionDuration = 0;
                config.SnackbarConfiguration.HideTransitionDuration = 0;
            }).AddMudExtensions().AddBlazoredLocalStorage().AddMemoryCache();
            Services.AddLogging();
            Services.AddSingleton<LayoutService>();
            // The client and hub client are singletons, so every page and service shares one
            // connection.
            Services.AddSingleton<IApiClient, ApiClient>();
            Services.AddSingleton<IApiHubClient, ApiHubClient>();
            Services.AddSingleton<ApiPrintServerService>();
            Services.AddSingleton<ApiHubService>();
            Services.AddTransient<BarcodeProcessor>();
            Services.AddTransient<IBOMService, ApiBOMService>();
            Services.AddTransient<ICarrierService, ApiCarrierService>();
            Services.AddTransient<ICompanyService, ApiCompanyService>();
            Services.AddTransient<ICustomerService, ApiCustomerService>();
            Services.AddTransient<IDiagnosticsService, ApiDiagnosticsService>();
            Services.AddTransient<IDocumentService, ApiDocumentService>();
            Services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();
            Services.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();
            Services.AddTransient<IDocumentTypeService, ApiDocumentTypeService>();
            Services.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>();
            Services.AddTransient<IDriverService, ApiDriverService>();
            Services.AddTransient<IEggProducerSiteService, ApiEggProducerSiteService>();
            Services.AddTransient<IGS1Encoder, EvtevelGs1Encoder>();
            Services.AddSingleton<IEntityEventStore, EntityEventStore>();
            Services.AddTransient<IHandlingUnitService, ApiHandlingUnitService>();
            Services.AddTransient<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();
            Services.AddTransient<IInventoryService, ApiInventoryService>();
            Services.AddTransient<ILocationService, ApiLocationService>();
            Services.AddTransient<ILotService, ApiLotService>();
            Services.AddTransient<ILotTypeService, ApiLotTypeService>();
            Services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();
            Services.AddTransient<IPackSpecService, ApiPackSpecService>();
            Services.AddTransient<IPackSpecProductService, ApiPackSpecProductService>();
            Services.AddTransient<IProductService, ApiProductService>();
            Services.AddTransient<IProductTypeService, ApiProductTypeService>();
            Services.AddTransient<ProductionReplenishmentService>();
            Services.AddTransient<IProductionRunService, ApiProductionRunService>();
            Services.AddTransient<ApiReleaseService>();
            Services.AddTransient<IReportFileService, ApiReportFileService>();
            Services.AddTransient<ISeriesService, ApiSeriesService>();
            Services.AddTransient<StockMovementHelperService>();
            Services.AddTransient<ISequenceCounterService, ApiSequenceCounterService>();
            Services.AddSingleton<IServiceCache, MemoryServiceCache>();
            Services.AddSingleton<IAppHelperService>(_ => new AppHelperService(ApplicationType.Client, false));
            Services.AddTransient<ISupplierService, ApiSupplierService>();
            Services.AddTransient<ITerminalService, ApiTerminalService>();
            Services.AddTransient<ITerminalPrinterService, ApiTerminalPrinterService>();
            Services.AddTransient<IUOMService, ApiUOMService>();
            Services.AddTransient<IVehicleService, ApiVehicleService>();
        }

        public TerminalNavigationManager Navigation { get; }

        /// <summary>
        /// The page as the router shows it: the body of the app's layout.
        /// </summary>
        public IRenderedComponent<MainLayout> RenderPage<TPage>(params (string Name, object Value)[] parameters) where TPage : IComponent
        {
            // As Program does after Build: the ApiClient takes its hub callbacks from the locator.
            ServiceLocator.ServiceProvider = Services.GetRequiredService<IServiceProvider>();
            // Every parameter uses sequence number 1 and is added under its own name.
            return Render<MainLayout>(p => p.Add(x => x.Body, (RenderFragment)(b =>
            {
                b.OpenComponent<TPage>(0);
                foreach (var (name, value) in parameters)
                    b.AddComponentParameter(1, name, value);
                b.CloseComponent();
            })));
        }

        /// <summary>
        /// The ApiClient is resolved first, while the container can still hand it out; it is
        /// disconnected only if it is still connected after the base disposal.
        /// </summary>
        protected override async ValueTask DisposeAsyncCore()
        {
            var apiClient = Services.GetRequiredService<IApiClient>();
            await base.DisposeAsyncCore();
            if (apiClient.IsConnected)
                await apiClient.DisconnectAsync();
        }
    }

    /// <summary>
    /// The browser's address: the app under /scan-terminal/ on the test server's host and port.
    /// </summary>
    internal sealed class TerminalNavigationManager : NavigationManager
    {
        /// <summary>
        /// The base URI and the current URI both start at the app's base.
        /// </summary>
        public TerminalNavigationManager(string baseUri) => Initialize(baseUri, baseUri);

        protected override void NavigateToCore(string uri, NavigationOptions options)
        {
            // Navigation only updates Uri and raises LocationChanged with false for "not
            // intercepted"; no page is loaded.
            Uri = ToAbsoluteUri(uri).ToString();
            NotifyLocationChanged(false);
        }
    }

    /// <summary>
    /// A handheld terminal of its own for each test, in a packing centre with two warehouses and
    /// its own series, made through a client of the server.
    /// </summary>
    internal sealed class TerminalData : IAsyncDisposable
    {
        public required TestClient Client { get; init; }
        /// <summary>
        /// Six random digits appended to every code and name this data creates.
        /// </summary>
        public required string Key { get; init; }
        public required string Gtin { get; init; }
        public required Location PackingCentre { get; init; }
        public required Location WarehouseA { get; init; }
        public required Location WarehouseB { get; init; }
        public required Series Series { get; init; }
        public required Terminal Terminal { get; init; }

        /// <summary>The test client registers no offline shipment service of its own.</summary>
        public IOfflineShipmentService Shipments => new ApiOfflineShipmentService(Client.Get<IApiClient>(), Client.Events);

        /// <summary>
        /// Creates the packing centre first, then two warehouses under it and a series, then a
        /// handheld terminal placed in the packing centre with that series.
        /// </summary>
        public static async Task<TerminalData> CreateAsync(ServerFixture server)
        {
            var client = await server.ConnectClientAsync();
            var key = Random.Shared.Next(100000, 999999).ToString();
            var packingCentre = await client.CreatePackingCentreAsync("P" + key);
            var locations = client.Get<ILocationService>();
            async Task<Location> WarehouseAsync(string code)
            {
                // ParentId puts the warehouse under the packing centre, so both appear in that
                // centre's group of locations.
                var warehouse = new Location { Code = code + key, Name = $"Armazém {code}{key}", TypeId = LocationType.WarehouseId, ParentId = packingCentre.Id };
                warehouse.Id = await locations.AddAsync(warehouse);
                return warehouse;
            }
            var warehouseA = await WarehouseAsync("A");
            var warehouseB = await WarehouseAsync("B");
            var series = await client.CreateSeriesAsync("S" + key);
            // The printer, report and folder settings are all given as empty strings.
            var terminal = new Terminal
            {
                Code = "T" + key, Name = "Portátil " + key, TerminalTypeId = TerminalType.HandheldId, LocationId = packingCentre.Id, SeriesId = series.Id,
                DocumentPrinter = "", DocumentReport = "", PalletLabelPrinter = "", PalletLabelReport = "", ExpPalletLabelPrinter = "",
                ExpPalletLabelReport = "", PackagingLabelPrinter = "", PackagingLabelReport = "", FreedotFolder = ""
            };
            // The terminal is saved through its own API service, and the returned id is stored on
            // the entity the tests use.
            terminal.Id = await new ApiTerminalService(client.Get<IApiClient>(), client.Events).AddAsync(terminal);
            // "0560", the six-digit key and "123" make 13 digits, and Gtin14 appends a check digit
            // to give 14.
            return new TerminalData
            {
                Client = client, Key = key, Gtin = Gtin14("0560" + key + "123"), PackingCentre = packingCentre,
                WarehouseA = warehouseA, WarehouseB = warehouseB, Series = series, Terminal = terminal
            };
        }

        public async Task<Document> CreateDocumentAsync(Guid documentTypeId, Guid documentStatusId)
        {
            var documents = Client.Get<IDocumentService>();
            // No lines are given; the document goes from warehouse A to warehouse B.
            var id = await documents.SaveDocumentAsync(new Document
            {
                DocumentTypeId = documentTypeId, SeriesId = Series.Id, DocumentStatusId = documentStatusId, Date = DateTime.Today,
                OriginLocationId = WarehouseA.Id, DestinationLocationId = WarehouseB.Id, DocumentLines = []
            });
            // Read back so that fields set by the server, such as Id and Barcode, are filled in.
            return await documents.FindByIdAsync(id);
        }

        /// <summary>
        /// The quantity of a new product, in boxes of its GTIN packaging, in a new lot in
        /// warehouse A, put there by a finished stock inventory.
        /// </summary>
        public async Task<(Product, Lot)> CreateStockAsync(decimal quantity)
        {
            // The product is made with the data's GTIN, and it is expected to have exactly one
            // packaging, which the allocation below uses.
            var product = await Client.CreateProductAsync("PE" + Key, Gtin);
            var lot = await Client.CreateLotAsync("L" + Key, product, Series);
            var packaging = Assert.Single(product.ProductPackagings!);
            var documents = Client.Get<IDocumentService>();
            var id = await documents.SaveDocumentAsync(new Document
            {
                DocumentTypeId = DocumentType.SIId, SeriesId = Series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Now,
                DestinationLocationId = WarehouseA.Id,
                DocumentLines =
                [
                    new DocumentLine
                    {
                        LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = quantity,
                        DocumentLineAllocations =
                        [
                            new DocumentLineAllocation
                            {
                                ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = quantity, DestinationLocationId = WarehouseA.Id,
                                LotId = lot.Id, ProductPackagingId = packaging.Id
                            }
                        ]
                    }
                ]
            });
            // The inventory is saved as a draft first and then moved to finished by a status
            // change.
            await documents.SetDocumentStatusAsync(id, DocumentStatus.FinishedCode);
            return (product, lot);
        }

        public async Task<OfflineShipment> CreateOfflineShipmentAsync()
        {
            var customers = Client.Get<ICustomerService>();
            var customer = new Customer { Code = "C" + Key, Name = "Cliente " + Key };
            customer.Id = await customers.AddAsync(customer);
            var shipments = Shipments;
            // An open shipment with no lines, from warehouse A to a new customer.
            var id = await shipments.SaveAsync(new OfflineShipment
            {
                OfflineShipmentStatusCode = OfflineShipmentStatusCode.Open, Date = DateTime.Today,
                OriginLocationId = WarehouseA.Id, CustomerId = customer.Id, OfflineShipmentLines = []
            });
            return await shipments.FindByIdAsync(id);
        }

        /// <summary>
        /// Only the client is disposed; the data created on the server stays, which is why every
        /// name carries the key.
        /// </summary>
        public ValueTask DisposeAsync() => Client.DisposeAsync();

        private static string Gtin14(string first13)
        {
            // Even indices weigh 3 and odd ones weigh 1, so the rightmost of the 13 digits weighs
            // 3. For key 123456, "0560123456123" gives 19×3 + 19 = 76, then (10 − 6) % 10 = 4, so
            // the GTIN is 05601234561234. The outer % 10 turns 10 into 0 when the sum is a
            // multiple of 10.
            var sum = first13.Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
            return first13 + (10 - sum % 10) % 10;
        }
    }
}
