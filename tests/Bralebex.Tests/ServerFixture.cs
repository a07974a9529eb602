using System.Text.Json;
using Bralebex.Client.Hubs;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Lib;
using Bralebex.Client.Network;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Interfaces;
using Bralebex.Events.Services;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Server.Configuration;
using Bralebex.Server.Network;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

[CollectionDefinition(Name)]
public class ServerCollection : ICollectionFixture<ServerFixture>
{
    public const string Name = "Server";
}

/// <summary>
/// The real server, started once in-process through <see cref="APIServer"/> on a free loopback
/// port, with its data directory (settings and SQLite file) in a temporary folder, migrated
/// before it listens.
/// </summary>
public sealed class ServerFixture : IAsyncLifetime
{
    private static readonly SemaphoreSlim ServiceLocatorGate = new(1, 1);

    private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), $"bralebex-server-{Guid.NewGuid():N}");
    private WebApplication _app = null!;

    public Uri BaseAddress { get; private set; } = null!;

    public HttpClient Http { get; private set; } = null!;

    /// <summary>The server's own services, for driving its background work from a test.</summary>
    public IServiceProvider Services => _app.Services;

    /// <summary>
    /// Products need a stock tracking type; the migrations seed none and the hub adds none.
    /// </summary>
    public Guid LotStockTrackingTypeId { get; private set; }

    public async Task InitializeAsync()
    {
        var appHelper = CreateAppHelper(_dataDirectory);
        // A release source on this machine, so the update downloads never leave it.
        var settings = new AppSettings { Updates = { ReleaseSource = Path.Join(_dataDirectory, "releases") } };
        File.WriteAllText(Path.Join(_dataDirectory, SettingsManager.FileName), JsonSerializer.Serialize(settings));

        _app = APIServer.Build(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"],
            services =>
            {
                services.AddSingleton(appHelper);
                // In-process the entry assembly is the test host, so the server's controllers are
                // named to MVC as an application part.
                services.AddControllers().AddApplicationPart(typeof(APIServer).Assembly);
            });
        APIServer.ApplyMigrations(_app.Services);
        await _app.StartAsync();

        BaseAddress = new Uri(_app.Urls.Single());
        Http = new HttpClient { BaseAddress = BaseAddress };

        using var scope = _app.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
        LotStockTrackingTypeId = db.StockTrackingTypes.Single(x => x.Code == "lot").Id!.Value;
    }

    /// <summary>
    /// A client as the scan terminal registers one: its own ApiClient, hub callbacks, event store
    /// and Api*Services, connected to the server; with <paramref name="terminalId"/> it registers as
    /// that terminal, and <paramref name="configure"/> may replace its services (e.g. the hub callbacks).
    /// </summary>
    public async Task<TestClient> ConnectClientAsync(Guid? terminalId = null, Action<IServiceCollection>? configure = null)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddMemoryCache();
        services.AddSingleton<IEntityEventStore, EntityEventStore>();
        services.AddSingleton<IApiHubClient, BaseApiHubClient>();
        services.AddSingleton<IApiClient, ApiClient>();
        services.AddSingleton<IAppHelperService>(_ => CreateAppHelper(Path.Join(_dataDirectory, "client")));
        services.AddTransient<ICarrierService, ApiCarrierService>();
        services.AddTransient<ICustomerService, ApiCustomerService>();
        services.AddTransient<IDocumentService, ApiDocumentService>();
        services.AddTransient<IEggGraderService, ApiEggGraderService>();
        services.AddTransient<IEggGraderTypeService, ApiEggGraderTypeService>();
        services.AddTransient<IHandlingUnitService, ApiHandlingUnitService>();
        services.AddTransient<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();
        services.AddTransient<IInventoryService, ApiInventoryService>();
        services.AddTransient<ILocationService, ApiLocationService>();
        services.AddTransient<ILotService, ApiLotService>();
        services.AddTransient<IProductService, ApiProductService>();
        services.AddTransient<IProductionRunService, ApiProductionRunService>();
        services.AddTransient<ISeriesService, ApiSeriesService>();
        services.AddTransient<IGS1Encoder, EvtevelGs1Encoder>();
        services.AddTransient<BarcodeProcessor>();
        configure?.Invoke(services);
        var provider = services.BuildServiceProvider();

        // ApiClient takes its hub callbacks from the static locator while it initialises.
        var apiClient = provider.GetRequiredService<IApiClient>();
        await ServiceLocatorGate.WaitAsync();
        try
        {
            ServiceLocator.ServiceProvider = provider;
            await apiClient.InitAsync(BaseAddress.Host, BaseAddress.Port, terminalId);
        }
        finally
        {
            ServiceLocatorGate.Release();
        }
        await apiClient.ConnectAsync();

        return new TestClient(provider, this);
    }

    /// <summary>
    /// The app's folders, with the permanent ones (settings, database, logs, reports, updates)
    /// in <paramref name="dataDirectory"/>.
    /// </summary>
    public static IAppHelperService CreateAppHelper(string dataDirectory)
    {
        var helper = new AppHelperService(ApplicationType.Server, false)
        {
            PermanentDirectory = dataDirectory,
            PermanentDataDirectory = dataDirectory,
            LogsDirectory = Path.Join(dataDirectory, "Logs"),
            TerminalLogsDirectory = Path.Join(dataDirectory, "TerminalLogs"),
            PermanentReportsDirectory = Path.Join(dataDirectory, "Reports"),
            UpdatesDirectory = Path.Join(dataDirectory, "Updates"),
            TempDirectory = Path.Join(dataDirectory, "Temp"),
        };
        foreach (var directory in new[] { helper.LogsDirectory, helper.TerminalLogsDirectory, helper.PermanentReportsDirectory, helper.UpdatesDirectory, helper.TempDirectory })
        {
            Directory.CreateDirectory(directory);
        }
        return helper;
    }

    public async Task DisposeAsync()
    {
        Http?.Dispose();
        await _app.StopAsync();
        await _app.DisposeAsync();
        SqliteConnection.ClearAllPools();
        try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
    }
}

/// <summary>
/// One connected client and the data the tests build through it.
/// </summary>
public sealed class TestClient(ServiceProvider services, ServerFixture server) : IAsyncDisposable
{
    public T Get<T>() where T : notnull => services.GetRequiredService<T>();

    public IApiHub Hub => Get<IApiClient>().Hub;

    public IEntityEventStore Events => Get<IEntityEventStore>();

    /// <summary>
    /// A packing centre (a root location, so it needs a country) that holds stock.
    /// </summary>
    public async Task<Location> CreatePackingCentreAsync(string code)
    {
        var portugal = (await Hub.Country_GetAllAsync(null, false)).Single(c => c.Iso2 == "PT");
        var location = new Location { Code = code, Name = $"Centro {code}", TypeId = LocationType.PackingCentreId, CountryId = portugal.Id };
        location.Id = await Get<ILocationService>().AddAsync(location);
        return location;
    }

    public async Task<EggGrader> CreateEggGraderAsync(string code, Location packingCentre)
    {
        var type = (await Get<IEggGraderTypeService>().GetAllAsync())!.First();
        var grader = new EggGrader
        {
            Code = code, Name = $"Classificadora {code}", ImportPath = "", ExportPath = "", ZoneLaneMappingStr = "",
            EggGraderTypeId = type.Id, PackingCenterLocationId = packingCentre.Id
        };
        grader.Id = await Get<IEggGraderService>().AddAsync(grader);
        return grader;
    }

    public async Task<Series> CreateSeriesAsync(string code)
    {
        var series = new Series { Code = code, Name = $"Série {code}", IsActive = true };
        series.Id = await Get<ISeriesService>().AddAsync(series);
        return series;
    }

    /// <summary>
    /// A packaged-egg product in units, tracked by lot, with one packaging of 12 under the GTIN.
    /// </summary>
    public async Task<Product> CreateProductAsync(string reference, string gtin)
    {
        var productService = Get<IProductService>();
        var id = await productService.AddAsync(new Product
        {
            Reference = reference, Name = $"Ovos {reference}", IsActive = true,
            ProductTypeId = ProductType.PackagedEggId, UOMId = UOM.BaseUnitId, StockTrackingTypeId = server.LotStockTrackingTypeId,
            ProductPackagings = [new ProductPackaging { Name = "Caixa 12", GTIN = gtin, Quantity = 12, UOMId = UOM.BaseUnitId }]
        });
        return await productService.FindByIdAsync(id, [nameof(Product.ProductPackagings)]);
    }

    public async Task<Lot> CreateLotAsync(string code, Product product, Series series)
    {
        var lot = new Lot { Code = code, LotTypeId = LotType.CustomId, ProductId = product.Id, SeriesId = series.Id };
        lot.Id = await Get<ILotService>().SaveAsync(lot);
        return lot;
    }

    public async Task<HandlingUnit> CreatePalletAsync(string sscc, Series series, Location location)
    {
        var pallet = (await Get<IHandlingUnitTypeService>().GetAllAsync()).Single(t => t.Code == HandlingUnitType.PalletCode);
        var handlingUnit = new HandlingUnit
        {
            HandlingUnitTypeId = pallet.Id, SeriesId = series.Id, SeriesCode = series.Code, LocationCode = location.Code!,
            Date = DateTime.Today, Counter = 1, HandlingUnitIdentifier = sscc, HandlingUnitIdentifierScheme = HandlingUnitIdentifierScheme.Sscc
        };
        handlingUnit.Id = await Get<IHandlingUnitService>().SaveAsync(handlingUnit);
        return handlingUnit;
    }

    /// <summary>
    /// Records the events of the type that reach this client's event store from now on.
    /// </summary>
    public EventRecorder<TEvent> Record<TEvent>() => new(Events);

    public async ValueTask DisposeAsync()
    {
        await Get<IApiClient>().DisconnectAsync();
        await services.DisposeAsync();
    }
}

public sealed class EventRecorder<TEvent> : IDisposable
{
    private readonly List<TEvent> _events = [];
    private readonly SemaphoreSlim _received = new(0);
    private readonly IDisposable _registration;

    public EventRecorder(IEntityEventStore events)
    {
        _registration = events.RegisterHandler<TEvent>(e =>
        {
            lock (_events) _events.Add(e);
            _received.Release();
        });
    }

    /// <summary>
    /// The first recorded event that the predicate accepts; fails after ten seconds without one.
    /// </summary>
    public async Task<TEvent> WaitForAsync(Func<TEvent, bool> predicate)
    {
        var deadline = DateTime.UtcNow.AddSeconds(10);
        while (true)
        {
            lock (_events)
            {
                foreach (var e in _events)
                    if (predicate(e)) return e;
            }
            var left = deadline - DateTime.UtcNow;
            if (left <= TimeSpan.Zero || !await _received.WaitAsync(left))
                throw new TimeoutException($"No {typeof(TEvent).Name} arrived.");
        }
    }

    public void Dispose() => _registration.Dispose();
}
