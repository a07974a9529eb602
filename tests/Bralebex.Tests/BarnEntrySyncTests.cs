using System.Collections.Concurrent;
using Bralebex.BarnEntry.Configuration;
using Bralebex.BarnEntry.Infrastructure;
using Bralebex.BarnEntry.Managers;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Lib;
using Bralebex.Client.Managers;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

/// <summary>
/// The BarnEntry terminal's own start, sync and egg entry screen (012's ServiceConfiguration,
/// DBSyncManager and ApiHubClient, 014's StockEntryViewModel) on its local SQLite database,
/// against the in-process server.
/// </summary>
[Collection(ServerCollection.Name)]
public class BarnEntrySyncTests(ServerFixture server)
{
    private static string Key() => Random.Shared.Next(100000, 999999).ToString();

    [Fact]
    public async Task FirstSync_BringsProducerSitesNamingAProductionSystemAndActiveEmployees_ToAGraderTerminalAnotherNamesAsPrinter()
    {
        await using var admin = await server.ConnectClientAsync();
        var farm = await CreateFarmAsync(admin);
        var terminals = new ApiTerminalService(admin.Get<IApiClient>(), admin.Events);
        // A second terminal names the farm's terminal as its pallet label printer.
        await terminals.AddAsync(NewTerminal("P" + Key(), farm, farm.TerminalId));
        var graderTerminal = await terminals.FindByIdAsync(farm.TerminalId);
        // The farm's terminal is given an egg grader.
        graderTerminal.EggGraderId = (await admin.CreateEggGraderAsync("G" + Key(), await admin.CreatePackingCentreAsync("G" + Key()))).Id;
        await terminals.UpdateAsync(graderTerminal);
        var key = Key();
        // An inactive employee, which the sync must not bring.
        var inactiveId = await admin.Hub.Employee_AddAsync(new Employee { Code = "I" + key, Name = "Inativo " + key, WorkEmail = "", JobTitle = "", IsActive = false });
        await using var terminal = await BarnEntryTerminal.StartAsync(server, farm);

        await terminal.UI.RunOnUIThreadAsync(() => terminal.Sync.SyncAll());

        var site = terminal.Local(db => db.EggProducerSites.Single(s => s.Id == farm.ProducerSite.Id));
        Assert.Equal(farm.ProductionSystem.Id, site.EggProductionSystemId);
        Assert.True(terminal.Local(db => db.Terminals.Any(t => t.Id == farm.TerminalId)));
        Assert.False(terminal.Local(db => db.Employees.Any(e => e.Id == inactiveId)));
    }

    [Fact]
    public async Task TerminalStartedOffline_SyncsWhenTheServerAppears()
    {
        await using var admin = await server.ConnectClientAsync();
        var farm = await CreateFarmAsync(admin);
        await using var terminal = await BarnEntryTerminal.StartAsync(server, farm, online: false);
        Assert.False(terminal.Api.IsConnected);

        // Re-initialised with the real port. Connecting alone must fill the local database, with
        // no SyncAll call.
        await terminal.Api.InitAsync(server.BaseAddress.Host, server.BaseAddress.Port, farm.TerminalId);
        await terminal.Api.ConnectAsync();

        Assert.True(terminal.Local(db => db.Terminals.Any(t => t.Id == farm.TerminalId)));
    }

    [Fact]
    public async Task ServerChangeWhileConnected_ReachesTheLocalDatabase()
    {
        await using var admin = await server.ConnectClientAsync();
        var farm = await CreateFarmAsync(admin);
        await using var terminal = await BarnEntryTerminal.StartAsync(server, farm);
        await terminal.UI.RunOnUIThreadAsync(() => terminal.Sync.SyncAll());
        // Recording starts before the change, so an event raised while the series is created is
        // not missed.
        using var created = new EventRecorder<EntityCreatedEvent<Series, Guid>>(terminal.Get<IEntityEventStore>());

        // Three digits of the key, so the code is e.g. "C482"; a letter keeps codes from different
        // tests apart.
        var series = await admin.CreateSeriesAsync("C" + Key()[..3]);

        // The terminal raises the notice once the series is in its database.
        await created.WaitForAsync(e => e.EntityId == series.Id);
        Assert.True(terminal.Local(db => db.Series.Any(s => s.Id == series.Id)));
    }

    [Fact]
    public async Task PalletSavedWhileConnected_ReachesTheServerWithItsLot()
    {
        await using var admin = await server.ConnectClientAsync();
        var farm = await CreateFarmAsync(admin);
        await using var terminal = await BarnEntryTerminal.StartAsync(server, farm);
        await terminal.UI.RunOnUIThreadAsync(() => terminal.Sync.SyncAll());
        terminal.Get<SessionManager>().StartTerminalSession(Guid.NewGuid(), farm.TerminalId, true);

        var entry = await terminal.UI.RunOnUIThreadAsync(() => new StockEntryViewModel());
        await terminal.UI.RunOnUIThreadAsync(entry.EnsureInitializedAsync);
        await terminal.UntilAsync(() => entry.SelectedProduct?.Id == farm.Product.Id);
        await terminal.UI.RunOnUIThreadAsync(() =>
        {
            entry.Quantity = 360;
            return entry.SaveCommand.ExecuteAsync(null);
        });

        Assert.Empty(terminal.UI.Errors);
        var document = Assert.Single(await admin.Get<IDocumentService>().GetAllAsync(null,
            new DocumentFilter { DocumentTypeId = DocumentType.GRId, SeriesId = farm.Series.Id }, ["DocumentLines.DocumentLineAllocations"]));
        var allocation = Assert.Single(Assert.Single(document.DocumentLines!).DocumentLineAllocations!);
        var lot = await admin.Get<ILotService>().FindByIdAsync(allocation.LotId!.Value);
        // The lot arrived from the terminal and is checked on the server: product, production
        // system and today's lay date.
        Assert.Equal((farm.Product.Id, farm.ProductionSystem.Id, (DateTime?)DateTime.Today), (lot.ProductId, lot.EggProductionSystemId, lot.LayDate));
    }

    [Fact]
    public async Task ReconnectOnTheThreadPool_SyncsWhatChangedMeanwhile()
    {
        await using var admin = await server.ConnectClientAsync();
        var farm = await CreateFarmAsync(admin);
        await using var terminal = await BarnEntryTerminal.StartAsync(server, farm);
        await terminal.UI.RunOnUIThreadAsync(() => terminal.Sync.SyncAll());
        // Disconnected so the series below is created while the terminal cannot hear it; only the
        // sync on reconnect can bring it.
        await terminal.Api.DisconnectAsync();
        var series = await admin.CreateSeriesAsync("R" + Key()[..3]);

        // SignalR raises its reconnects on the thread pool.
        await Task.Run(() => terminal.Api.ConnectAsync());

        Assert.True(terminal.Local(db => db.Series.Any(s => s.Id == series.Id)));
    }


    /// <summary>
    /// A farm building with an egg house of an internal producer site, its production system and
    /// a raw egg product of it, a series and the terminal placed in the building.
    /// </summary>
    internal async Task<Farm> CreateFarmAsync(TestClient admin)
    {
        var key = Key();
        // Given its own Id because it is written straight to the server's database, not added
        // through the hub.
        var productionSystem = new EggProductionSystem { Id = Guid.NewGuid(), Code = 2, Name = "Solo " + key };
        using (var scope = server.Services.CreateScope())
        {
            // No production system is seeded on the server and no hub call adds one.
            var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
            db.EggProductionSystems.Add(productionSystem);
            await db.SaveChangesAsync();
        }

        // Portugal must be among the server's countries; Single fails otherwise.
        var portugal = (await admin.Hub.Country_GetAllAsync(null, false)).Single(c => c.Iso2 == "PT");
        var locations = admin.Get<ILocationService>();
        var building = new Location { Code = "F" + key, Name = "Exploração " + key, TypeId = LocationType.EggProductionSiteId, CountryId = portugal.Id };
        building.Id = await locations.AddAsync(building);
        var producerSite = new EggProducerSite { Code = "2PT" + key, EggProducerTypeCode = EggProducerTypeCode.Internal, EggProductionSystemId = productionSystem.Id };
        producerSite.Id = await admin.Hub.EggProducerSite_AddAsync(producerSite);
        // The egg house: a warehouse under the building, tied to the producer site. The RF test
        // expects it to be the building's only child.
        await locations.AddAsync(new Location { Code = "H" + key, Name = "Pavilhão " + key, TypeId = LocationType.WarehouseId, ParentId = building.Id, EggProducerSiteId = producerSite.Id });
        var productService = admin.Get<IProductService>();
        // Read back after adding, so the record holds the product as the server stored it.
        var product = await productService.FindByIdAsync(await productService.AddAsync(new Product
        {
            Reference = "OV" + key, Name = "Ovos " + key, IsActive = true, ProductTypeId = ProductType.RawEggId, UOMId = UOM.BaseUnitId,
            StockTrackingTypeId = server.LotStockTrackingTypeId, EggProductionSystemId = productionSystem.Id
        }));
        var series = await admin.CreateSeriesAsync("E" + key[..3]);
        // Guid.Empty until the terminal exists, because NewTerminal needs the farm's building and
        // series. The record is then copied with the real id.
        var farm = new Farm(building, producerSite, productionSystem, product, series, Guid.Empty);
        return farm with { TerminalId = await new ApiTerminalService(admin.Get<IApiClient>(), admin.Events).AddAsync(NewTerminal("T" + key, farm, null)) };
    }

    /// <summary>
    /// The printer and report fields are empty strings rather than null.
    /// </summary>
    private static Terminal NewTerminal(string code, Farm farm, Guid? palletLabelPrinterTerminalId) => new()
    {
        Code = code, Name = "Terminal " + code, TerminalTypeId = TerminalType.FixedId, LocationId = farm.Building.Id, SeriesId = farm.Series.Id,
        PalletLabelPrinterTerminalId = palletLabelPrinterTerminalId,
        DocumentPrinter = "", DocumentReport = "", PalletLabelPrinter = "", PalletLabelReport = "", ExpPalletLabelPrinter = "",
        ExpPalletLabelReport = "", PackagingLabelPrinter = "", PackagingLabelReport = "", FreedotFolder = ""
    };

    internal sealed record Farm(Location Building, EggProducerSite ProducerSite, EggProductionSystem ProductionSystem, Product Product, Series Series, Guid TerminalId);

    /// <summary>
    /// A BarnEntry terminal as its App starts one: the services of its ServiceConfiguration with
    /// those of App's that the screens here use, its data directory, settings and local database
    /// (migrated, holding the server's production systems as a shared seed would), connected to
    /// the server or to an address where none listens, and its sync manager set up.
    /// </summary>
    internal sealed class BarnEntryTerminal : IAsyncDisposable
    {
        /// <summary>
        /// A fresh directory per terminal, so its settings and local database are not shared with
        /// another test's.
        /// </summary>
        private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), $"bralebex-barnentry-{Guid.NewGuid():N}");
        private readonly ServiceProvider _services;

        public TerminalUI UI { get; } = new();

        public IApiClient Api => Get<IApiClient>();

        public DBSyncManager Sync => Get<DBSyncManager>();

        private BarnEntryTerminal()
        {
            var services = new ServiceCollection();
            ServiceConfiguration.ConfigureServices(services);
            services.AddSingleton(ServerFixture.CreateAppHelper(_dataDirectory));
            services.AddSingleton<IUIThreadHelper>(UI);
            services.AddSingleton<IMessageDialogService>(UI);
            services.AddSingleton<IToastManager>(UI);
            services.AddSingleton<DocumentPrintingService>();
            services.AddSingleton<IGS1Encoder, WinGs1Enconder>();
            services.AddTransient<BarcodeProcessor>();
            services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();
            services.AddTransient<ISupplierService, ApiSupplierService>();
            services.AddTransient<EggReceiptViewModel>();
            _services = services.BuildServiceProvider();
        }

        public T Get<T>() where T : notnull => _services.GetRequiredService<T>();

        public static async Task<BarnEntryTerminal> StartAsync(ServerFixture server, Farm farm, bool online = true)
        {
            var terminal = new BarnEntryTerminal();
            // Port 1 for offline: the settings and the connection aim at the server's host on a
            // port where nothing listens, so the connect attempt fails.
            var port = online ? server.BaseAddress.Port : 1;
            terminal.Get<SettingsManager>().SaveSettings(new AppSettings { ApiHost = server.BaseAddress.Host, ApiPort = port, TerminalId = farm.TerminalId.ToString() });
            using (var serverScope = server.Services.CreateScope())
            using (var scope = terminal._services.CreateScope())
            {
                var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
                await db.Database.MigrateAsync();
                // Ids the migration already seeded are skipped, so copying the server's systems
                // adds no duplicate key.
                var seeded = db.EggProductionSystems.Select(s => s.Id).ToList();
                // Read untracked from the server's context and added to the terminal's, so the two
                // contexts never share a tracked instance.
                db.EggProductionSystems.AddRange(serverScope.ServiceProvider.GetRequiredService<AppDbContext>().EggProductionSystems
                    .AsNoTracking().Where(s => !seeded.Contains(s.Id)).ToList());
                await db.SaveChangesAsync();
            }

            // The hub client and the screens take their services from the static locator.
            ServiceLocator.ServiceProvider = terminal._services;
            // The locator is static, so the terminal started last is the one every screen and the
            // hub client use.
            await terminal.Api.InitAsync(server.BaseAddress.Host, port, farm.TerminalId);
            Assert.Equal(online, await terminal.Api.TryConnectAsync());
            // Resolving the sync manager builds it, so it is set up before the terminal is
            // returned.
            _ = terminal.Sync;
            return terminal;
        }

        /// <summary>
        /// A new scope per read, so each call sees the database as it is now and no tracked entity
        /// outlives it.
        /// </summary>
        public T Local<T>(Func<AppDbContext, T> read)
        {
            using var scope = _services.CreateScope();
            return read(scope.ServiceProvider.GetRequiredService<AppDbContext>());
        }

        public async Task UntilAsync(Func<bool> condition)
        {
            // Ten seconds in all, polling every 50 ms. The condition runs on the UI thread, where
            // the view models change.
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!await UI.RunOnUIThreadAsync(condition))
            {
                // The errors the screens showed go into the message, to tell why the wait failed.
                Assert.True(DateTime.UtcNow < deadline, "The screen did not load: " + string.Join("; ", UI.Errors));
                await Task.Delay(50);
            }
        }

        public async ValueTask DisposeAsync()
        {
            // Disconnected before the provider is disposed, so the hub client is stopped while its
            // services still exist.
            if (Api.IsConnected) await Api.DisconnectAsync();
            await _services.DisposeAsync();
            UI.Dispose();
            // An IOException leaves the directory in the temp folder instead of failing the test.
            try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The terminal's UI thread as WPF's dispatcher gives it: one thread that runs what is posted to
    /// it in order, under its own synchronization context, and at once what it asks of itself; and
    /// the messages and toasts the screens show there, of which the errors are kept; a question is
    /// answered yes.
    /// </summary>
    internal sealed class TerminalUI : SynchronizationContext, IUIThreadHelper, IMessageDialogService, IToastManager, IDisposable
    {
        private readonly BlockingCollection<(SendOrPostCallback Callback, object? State)> _queue = new();
        private readonly Thread _thread;

        public ConcurrentQueue<string> Errors { get; } = new();

        public TerminalUI()
        {
            _thread = new Thread(() =>
            {
                // Awaits inside the callbacks resume through this context, so they come back to
                // this one thread.
                SetSynchronizationContext(this);
                // Runs callbacks one at a time in posting order. It ends once Dispose completes
                // adding and the queue is drained.
                foreach (var (callback, state) in _queue.GetConsumingEnumerable()) callback(state);
            }) { IsBackground = true };
            _thread.Start();
        }

        public override void Post(SendOrPostCallback d, object? state) => _queue.Add((d, state));

        /// <summary>
        /// On the UI thread, runs what is posted to it until the condition holds, as WPF's
        /// dispatcher goes on while a modal dialog is open.
        /// </summary>
        public void RunUntil(Func<bool> condition)
        {
            while (!condition())
            {
                // Takes posted work directly, because the loop on this thread is blocked in this
                // call. Ten seconds with nothing posted fails the test.
                Assert.True(_queue.TryTake(out var posted, TimeSpan.FromSeconds(10)), "The dialog did not load: " + string.Join("; ", Errors));
                posted.Callback(posted.State);
            }
        }

        public Task<T> RunOnUIThreadAsync<T>(Func<T> func)
        {
            var result = new TaskCompletionSource<T>();
            Post(_ =>
            {
                // The result or exception goes to the task, so nothing thrown reaches the UI
                // thread's loop.
                try { result.SetResult(func()); }
                catch (Exception ex) { result.SetException(ex); }
            }, null);
            return result.Task;
        }

        public void RunOnUIThread(Action action) => RunOnUIThreadAsync(action).Wait();

        public Task RunOnUIThreadAsync(Action action) => RunOnUIThreadAsync(() => { action(); return Task.CompletedTask; });

        public Task RunOnUIThreadAsync(Func<Task> asyncAction) =>
            Thread.CurrentThread == _thread ? asyncAction() : RunOnUIThreadAsync<Task>(asyncAction).Unwrap();

        MessageDialogResult IMessageDialogService.Show(string messageBoxText, string caption, MessageDialogButton button, MessageDialogIcon icon)
        {
            if (icon == MessageDialogIcon.Error) Errors.Enqueue(messageBoxText);
            // Yes to every yes/no question and OK otherwise, so no prompt stops a test.
            return button == MessageDialogButton.YesNo ? MessageDialogResult.Yes : MessageDialogResult.OK;
        }

        void IToastManager.Show(string message, string title, string area) { }
        void IToastManager.ShowInformation(string message, string title, string area) { }
        void IToastManager.ShowSuccess(string message, string title, string area) { }
        void IToastManager.ShowWarning(string message, string title, string area) { }
        /// <summary>
        /// Error toasts are kept with error messages; other toasts are dropped.
        /// </summary>
        void IToastManager.ShowError(string message, string title, string area) => Errors.Enqueue(message);

        public void Dispose() => _queue.CompleteAdding();
    }
}
