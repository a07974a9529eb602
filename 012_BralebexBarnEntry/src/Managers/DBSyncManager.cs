/*
 * Keeps the terminal's local database in step with the server through the API hub, pulling
 * reference data down and pushing this terminal's handling units, lots and documents up. SyncAll
 * is the entry point for a full run: it takes a non-blocking semaphore, moves to the UI thread and
 * runs the staged SyncAllDb next to SyncReportFiles. SyncAllDb awaits its stages one after
 * another, so rows that later entities name are stored first. It also reads the terminal id from
 * settings and the terminal's series from the stored terminal row into shared fields, which the
 * handling unit, lot and document syncs read. Many entity syncs pull incrementally from the newest
 * local update time, fetching everything when there is none. SyncChange, SyncDocument and
 * TrySyncDocument run single syncs, and SyncChange does nothing until a full run has succeeded
 * once.
 */
using Bralebex.BarnEntry.Configuration;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.Interfaces;
using Bralebex.Reporting.Interfaces;
using Bralebex.UI.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Bralebex.BarnEntry.Managers
{
    public class DBSyncManager
    {
        // Injected fields
        private readonly IApiClient _apiClient;
        private readonly SessionManager _sessionManager;
        private readonly ICompanyRepository _companyRepository;
        private readonly ICustomerRepository _customerRepository;
        private readonly ICustomerShippingAddressRepository _customerAddressRepository;
        /// <summary>
        /// The two document services share one interface: the "Api"-keyed one reads from and writes
        /// to the server, and the "DB"-keyed one the local database, so documents move from one to
        /// the other in both directions.
        /// </summary>
        private readonly IDocumentService _apiDocumentService;
        private readonly IDocumentService _dbDocumentService;
        private readonly IDriverRepository _driverRepository;
        private readonly IEggProducerSiteRepository _eggProducerSiteRepository;
        private readonly IEggSizeRepository _eggSizeRepository;
        private readonly IEmployeeRepository _employeeRepository;
        private readonly ILocationRepository _locationRepository;
        private readonly ILocationTypeRepository _locationTypeRepository;
        private readonly ILogger<DBSyncManager> _logger;
        private readonly ILotRepository _lotRepository;
        private readonly IHandlingUnitRepository _handlingUnitRepository;
        private readonly IHandlingUnitTypeRepository _handlingUnitTypeRepository;
        private readonly IPackSpecRepository _packSpecRepository;
        private readonly IPackSpecLevelRepository _packSpecLevelRepository;
        private readonly IPackSpecMaterialRepository _packSpecMaterialRepository;
        private readonly IPackSpecOperationTypeRepository _packSpecOperationTypeRepository;
        private readonly IPackSpecProductRepository _packSpecProductRepository;
        private readonly IProductRepository _productRepository;
        private readonly IProductPackagingRepository _productPackagingRepository;
        private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;
        private readonly ISeriesRepository _seriesRepository;
        private readonly SettingsManager _settingsManager;
        private readonly ISupplierRepository _supplierRepository;
        private readonly ITerminalRepository _terminalRepository;
        private readonly ITerminalTemplateRepository _terminalTemplateRepository;
        private readonly ITerminalTemplateScreenRepository _terminalTemplateScreenRepository;
        /// <summary>
        /// The "Api"-keyed trade lot service supplies the trade lots that SyncTradeLots writes
        /// through the trade lot repository.
        /// </summary>
        private readonly ITradeLotService _apiTradeLotService;
        private readonly ITradeLotService _dbTradeLotService;
        private readonly ITradeLotRepository _tradeLotRepository;
        private readonly IUOMCategoryRepository _uomCategoryRepository;
        private readonly IUOMRepository _uomRepository;
        private readonly IUserRepository _userRepository;
        private readonly IVehicleRepository _vehicleRepository;
        private readonly IReportFileService _reportFileService;
        /// <summary>
        /// Both entry points that start work, SyncAll and SyncChange, go through this helper, so
        /// full runs and single syncs run on the same thread.
        /// </summary>
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// False until a SyncAll run finishes both of its syncs without throwing. Nothing in this
        /// class resets it, so after the first success it stays true for the life of the instance.
        /// </summary>
        private bool IsInitialSyncDone = false;


        // Computed fields
        private IApiHub _apiHub => _apiClient.Hub;

        // Other fields
        private readonly SemaphoreSlim _syncLock = new(1, 1);
        /// <summary>
        /// Set by SyncAllDb from the app settings just before SyncTerminals, which reads it to find
        /// this terminal among the server's terminals.
        /// </summary>
        private Guid _terminalId;
        /// <summary>
        /// Filled by SyncAllDb after SyncTerminals has stored the row. SyncRemoteDocuments reads
        /// its LocationId, so it must run after that point of a full run.
        /// </summary>
        private Terminal _terminal;
        /// <summary>
        /// The series of this terminal, read from the stored terminal row. The local handling unit,
        /// lot and document pushes filter by it, so SyncAllDb must set it before they run.
        /// </summary>
        private Guid _seriesId;

        // Constructor
        public DBSyncManager(
            IApiClient apiClient,
            SessionManager sessionManager,
            ICompanyRepository companyRepository,
            ICustomerRepository customerRepository,
            ICustomerShippingAddressRepository customerAddressRepository,
            [FromKeyedServices("Api")] IDocumentService apiDocumentService,
            [FromKeyedServices("DB")] IDocumentService dbDocumentService,
            IDocumentLineRepository documentLineRepository,
            IEggProducerSiteRepository eggProducerSiteRepository,
            IEggSizeRepository eggSizeRepository,
            IEmployeeRepository employeeRepository,
            ILocationRepository locationRepository,
            ILocationTypeRepository locationTypeRepository,
            ILogger<DBSyncManager> logger,
            ILotRepository lotRepository,
            IHandlingUnitRepository handlingUnitRepository,
            IHandlingUnitTypeRepository handlingUnitTypeRepository,
            IProductHandlingUnitTypeMappingRepository productHandlingUnitTypeMappingRepository,
            IDriverRepository driverRepository,
            IPackSpecRepository packSpecRepository,
            IPackSpecLevelRepository packSpecLevelRepository,
            IPackSpecMaterialRepository packSpecMaterialRepository,
            IPackSpecOperationTypeRepository packSpecOperationTypeRepository,
            IPackSpecProductRepository packSpecProductRepository,
            IProductRepository productRepository,
            IProductPackagingRepository productPackagingRepository,
            ISeriesRepository seriesRepository,
            SettingsManager settingsManager,
            ISupplierRepository supplierRepository,
            ITerminalRepository terminalRepository,
            ITerminalTemplateRepository terminalTemplateRepository,
            ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
            [FromKeyedServices("Api")] ITradeLotService apiTradeLotService,
            [FromKeyedServices("DB")] ITradeLotService dbTradeLotService,
            ITradeLotRepository tradeLotRepository,
            IUOMCategoryRepository uomCategoryRepository,
            IUOMRepository uomRepository,
            IUserRepository userRepository,
            IVehicleRepository vehicleRepository,
            IReportFileService reportFileService,
            IUIThreadHelper uiThreadHelper)
        {
            _apiClient = apiClient;
            _sessionManager = sessionManager;
            _companyRepository = companyRepository;
            _customerRepository = customerRepository;
            _customerAddressRepository = customerAddressRepository;
            _apiDocumentService = apiDocumentService;
            _dbDocumentService = dbDocumentService;
            _driverRepository = driverRepository;
            _eggProducerSiteRepository = eggProducerSiteRepository;
            _eggSizeRepository = eggSizeRepository;
            _employeeRepository = employeeRepository;
            _handlingUnitRepository = handlingUnitRepository;
            _locationRepository = locationRepository;
            _locationTypeRepository = locationTypeRepository;
            _logger = logger;
            _lotRepository = lotRepository;
            _productHandlingUnitTypeMappingRepository = productHandlingUnitTypeMappingRepository;
            _handlingUnitTypeRepository = handlingUnitTypeRepository;
            _packSpecRepository = packSpecRepository;
            _packSpecLevelRepository = packSpecLevelRepository;
            _packSpecMaterialRepository = packSpecMaterialRepository;
            _packSpecOperationTypeRepository = packSpecOperationTypeRepository;
            _packSpecProductRepository = packSpecProductRepository;
            _productRepository = productRepository;
            _productPackagingRepository = productPackagingRepository;
            _seriesRepository = seriesRepository;
            _settingsManager = settingsManager;
            _supplierRepository = supplierRepository;
            _terminalRepository = terminalRepository;
            _terminalTemplateRepository = terminalTemplateRepository;
            _terminalTemplateScreenRepository = terminalTemplateScreenRepository;
            _apiTradeLotService = apiTradeLotService;
            _dbTradeLotService = dbTradeLotService;
            _tradeLotRepository = tradeLotRepository;
            _uomCategoryRepository = uomCategoryRepository;
            _uomRepository = uomRepository;
            _userRepository = userRepository;
            _vehicleRepository = vehicleRepository;
            _reportFileService = reportFileService;
            _uiThreadHelper = uiThreadHelper;

            // Every connection, the first of a terminal that started offline included, starts a
            // full sync. A reconnect during a run is dropped by the lock in SyncAll.
            _apiClient.Connected += async () =>
            {
                await SyncAll();
            };
        }

        /// <summary>
        /// Runs one entity's sync for a change the server reports, on the UI thread like the full
        /// sync. Before the first full sync has finished, the change is left to that sync.
        /// </summary>
        public Task SyncChange(Func<DBSyncManager, Task> sync)
        {
            // The delegate receives this instance, so a caller can pass m => m.SyncProducts() and
            // it runs against the same fields a full run set. The flag is read without taking the
            // sync lock, so once it is true a change can run while a later full run is in
            // progress.
            return IsInitialSyncDone ? _uiThreadHelper.RunOnUIThreadAsync(() => sync(this)) : Task.CompletedTask;
        }

        /**********************************************************************
        *              S Y N C   A L L
        ***********************************************************************/
        public async Task SyncAll(
            IProgress<int>? progress = null,
            CancellationToken cancellationToken = default)
        {
            // A zero timeout makes WaitAsync return false at once when another run holds the lock,
            // so a second caller does not queue. Its task completes without syncing and its
            // progress is never reported. The token is consulted only here, and an already
            // cancelled token throws before the lock is taken.
            if (!await _syncLock.WaitAsync(0, cancellationToken))
                return;

            // The lock is released in finally, so a run that throws still lets the next connection
            // start a new one.
            try
            {
                // Report files do not depend on the staged database sync, so they run alongside
                // it. The app shares one AppDbContext, so the run goes to the UI thread, where the
                // start runs it: a sync started from the thread pool (SignalR's reconnect) would
                // otherwise reach the context from two threads at once.
                await _uiThreadHelper.RunOnUIThreadAsync(() => Task.WhenAll(
                    SyncAllDb(progress),
                    SyncReportFiles()
                ));

                // This is reached only when both the database sync and the report file sync
                // finished without throwing. A failed first run therefore keeps the server's
                // change notices from starting single syncs.
                IsInitialSyncDone = true;
            }
            finally
            {
                _syncLock.Release();
            }
        }

        /// <summary>
        /// The stages are awaited one after another, so entities that later stages name already
        /// exist locally. Within a stage the syncs are started together and awaited as a group. If
        /// any of them throws, WhenAll rethrows once the stage has finished, no later stage runs,
        /// and IsInitialSyncDone stays false. Progress is reported as 10, 30, 40, 50, 60, 75, 85
        /// and 100.
        /// </summary>
        protected async Task SyncAllDb(IProgress<int>? progress = null)
        {
            var sw = Stopwatch.StartNew();
            AppSettings appSettings;

            // Users form a stage of their own, before every other sync.
            await Task.WhenAll(SyncUsers());
            progress?.Report(10);

            // The reference data below has no ordering among itself. It includes series, whose
            // local list the later handling unit and document pulls loop over.
            await Task.WhenAll(
                SyncCompany(),
                SyncCustomers(),
                SyncEggSizes(),
                SyncEmployees(),
                SyncHandlingUnitTypes(),
                SyncLocationTypes(),
                SyncSeries(),
                SyncSuppliers(),
                SyncTradeLots(),
                SyncTerminalTemplates(),
                SyncUOMCategories(),
                SyncVehicles());
            progress?.Report(30);

            await Task.WhenAll(SyncInternalEggProducerSites());
            progress?.Report(40);

            // Drivers, locations, template screens and UOMs come after the previous stage, in
            // which vehicles, location types, terminal templates and UOM categories were stored.
            await Task.WhenAll(
                SyncDrivers(),
                SyncLocations(),
                SyncTerminalTemplateScreens(),
                SyncUOMs());
            progress?.Report(50);

            await Task.WhenAll(SyncProducts());
            progress?.Report(60);

            await Task.WhenAll(
                SyncPackSpecs(),
                SyncProductHandlingUnitTypeMappings(),
                SyncProductPackagings());
            progress?.Report(75);

            // Settings are read on each run, so a changed TerminalId takes effect at the next full
            // sync. Guid.Parse throws on a null or malformed value, which ends the run before the
            // terminals are synced.
            appSettings = _settingsManager.LoadSettings();
            _terminalId = Guid.Parse(appSettings.TerminalId);

            await Task.WhenAll(SyncTerminals());

            // The row is read back after SyncTerminals has stored or kept it, so it exists even on
            // a first run into an empty database. SeriesId must be set: .Value on a null throws
            // InvalidOperationException.
            _terminal = await _terminalRepository.FindByIdAsync(_terminalId);
            _seriesId = _terminal.SeriesId!.Value;

            // Both syncs push the rows of this terminal's series and then pull, so they need
            // _seriesId, which is set just above.
            await Task.WhenAll(SyncHandlingUnits(), SyncLots());
            progress?.Report(85);

            // Documents follow handling units and lots, the same order SyncDocumentWithRelated
            // uses when it pushes, since the document line allocations name both.
            await Task.WhenAll(SyncDocuments());
            // The customer orders name the customers, products and locations synced above.
            await SyncOrders();
            progress?.Report(100);
        }

        /// <summary>
        /// The hub returns a single company, which is wrapped in a one-element collection for
        /// SyncManyAsync. It is fetched in full on every run.
        /// </summary>
        public async Task SyncCompany()
        {
            var company = await _apiHub.Company_GetAsync();
            await _companyRepository.SyncManyAsync([company]);
        }

        /// <summary>
        /// Customers come with their addresses, which the orders and the shipments name. The hub
        /// offers no changes since a time for them, so all are fetched each time.
        /// </summary>
        public async Task SyncCustomers()
        {
            var customers = await _apiHub.Customer_GetAllAsync(includes: [nameof(Customer.CustomerAddresses)]);
            await _customerRepository.SyncManyAsync(customers);
            // The addresses are stored after their customers, flattened across all customers. A
            // customer whose CustomerAddresses is null adds none.
            await _customerAddressRepository.SyncManyAsync(customers.SelectMany(c => c.CustomerAddresses ?? []));
        }

        public async Task SyncSuppliers()
        {
            // This follows the incremental pattern described at SyncEggSizes, here without an
            // argument to GetLastUpdatedAtAsync.
            var lastUpdatedAt = await _supplierRepository.GetLastUpdatedAtAsync();
            var suppliers = lastUpdatedAt == null
                ? await _apiHub.Supplier_GetAllAsync()
                : await _apiHub.Supplier_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _supplierRepository.SyncManyAsync(suppliers);
        }

        public async Task SyncInternalEggProducerSites()
        {
            var lastUpdatedAt = await _eggProducerSiteRepository.GetLastUpdatedAtAsync(true);
            // The same filter goes to both the full fetch and the changes-since fetch, so only
            // sites that match it are requested.
            var filter = new EggProducerSiteFilter { EggProducerTypeCode = Core.Enums.EggProducerTypeCode.Internal, IsActive = true };
            var validEggProducerSites = lastUpdatedAt == null
                ? await _apiHub.EggProducerSite_GetAllAsync(filter: filter)
                : await _apiHub.EggProducerSite_GetUpdatedSinceAsync(lastUpdatedAt.Value, filter: filter);

            await _eggProducerSiteRepository.SyncManyAsync(validEggProducerSites);
        }

        /// <summary>
        /// This is the usual incremental pattern. With no local rows, the last-updated value is
        /// null and everything is fetched. Otherwise only rows changed since the newest local
        /// timestamp are fetched.
        /// </summary>
        public async Task SyncEggSizes()
        {
            var lastUpdatedAt = await _eggSizeRepository.GetLastUpdatedAtAsync(true);
            var eggSizes = lastUpdatedAt == null
                ? await _apiHub.EggSize_GetAllAsync()
                : await _apiHub.EggSize_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _eggSizeRepository.SyncManyAsync(eggSizes);
        }

        public async Task SyncEmployees()
        {
            var lastUpdatedAt = await _employeeRepository.GetLastUpdatedAtAsync(true);
            // Unlike the UOM and egg producer site fetches, the activity filter here is applied
            // after the download, so inactive employees are fetched and then dropped.
            var employees = lastUpdatedAt == null
                ? await _apiHub.Employee_GetAllAsync()
                : await _apiHub.Employee_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            // Only active employees, as the other syncs keep only active rows.
            await _employeeRepository.SyncManyAsync(employees.Where(e => e.IsActive));
        }

        /// <summary>
        /// The push runs before the pull, so the server already holds this terminal's rows when
        /// their timestamps are compared and changes are fetched.
        /// </summary>
        public async Task SyncHandlingUnits()
        {
            await SyncLocalHandlingUnits();
            await SyncRemoteHandlingUnits();
        }

        public async Task SyncLocalHandlingUnits()
        {
            var handlingUnitFilter = new HandlingUnitFilter { SeriesId = _seriesId };
            var lastUpdatedAt = await _handlingUnitRepository.GetLastUpdatedAtAsync(handlingUnitFilter);
            // Every local handling unit of this terminal's series is read, so each run sends the
            // whole series and not only the changed rows. An empty series sends nothing.
            var handlingUnits = await _handlingUnitRepository.GetAllAsync(null, handlingUnitFilter, null, true);


            // Handling Units
            if (handlingUnits.Count > 0)
                await _apiHub.HandlingUnit_SyncManyAsync(handlingUnits);
        }

        public async Task SyncRemoteHandlingUnits()
        {
            // The loop runs over the locally stored series, so SyncSeries must have run in an
            // earlier stage.
            var seriesList = await _seriesRepository.GetAllAsync();

            foreach (var series in seriesList)
            {
                var handlingUnitFilter = new HandlingUnitFilter { SeriesId = series.Id };
                // The server's newest timestamp for the series is asked first. A null means the
                // server has no handling units for that series, and the series is skipped.
                var remoteLastUpdatedAt = await _apiHub.HandlingUnit_GetLastUpdatedAtAsync(handlingUnitFilter);
                var localLastUpdatedAt = await _handlingUnitRepository.GetLastUpdatedAtAsync(handlingUnitFilter);

                if (remoteLastUpdatedAt != null)
                {
                    // A series with no local rows is fetched in full. Otherwise only changes since
                    // the newest local row are fetched; for example, local newest 10:00 and server
                    // newest 10:05 lead to GetUpdatedSince(10:00).
                    var handlingUnits = localLastUpdatedAt == null
                        ? await _apiHub.HandlingUnit_GetAllAsync(filter: handlingUnitFilter)
                        : await _apiHub.HandlingUnit_GetUpdatedSinceAsync(localLastUpdatedAt.Value, handlingUnitFilter);

                    if (handlingUnits.Count > 0)
                        await _handlingUnitRepository.SyncManyAsync(handlingUnits);
                }
            }
        }

        public async Task SyncLocationTypes()
        {
            var lastUpdatedAt = await _locationTypeRepository.GetLastUpdatedAtAsync();
            var locationsTypes = lastUpdatedAt == null
                ? await _apiHub.LocationType_GetAllAsync()
                : await _apiHub.LocationType_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _locationTypeRepository.SyncManyAsync(locationsTypes);
        }

        public async Task SyncUOMs()
        {
            var lastUpdatedAt = await _uomRepository.GetLastUpdatedAtAsync();
            // Only active units are requested, on both paths.
            var uoms = lastUpdatedAt == null
                ? await _apiHub.UOM_GetAllAsync(filter: new UomFilter { IsActive = true })
                : await _apiHub.UOM_GetUpdatedSinceAsync(lastUpdatedAt.Value, filter: new UomFilter { IsActive = true });

            await _uomRepository.SyncManyAsync(uoms);
        }

        public async Task SyncDrivers()
        {
            var lastUpdatedAt = await _driverRepository.GetLastUpdatedAtAsync();
            var drivers = lastUpdatedAt == null
                ? await _apiHub.Driver_GetAllAsync()
                : await _apiHub.Driver_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _driverRepository.SyncManyAsync(drivers);
        }

        public async Task SyncLocations()
        {
            var lastUpdatedAt = await _locationRepository.GetLastUpdatedAtAsync();
            var locations = lastUpdatedAt == null
                ? await _apiHub.Location_GetAllAsync()
                : await _apiHub.Location_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            // Locations tied to an egg grader are dropped, as graders are not kept locally (see
            // SyncTerminals).
            var locationsWithoutGrader = locations.Where(l => l.EggGraderId == null).ToList();
            var parentLocations = locationsWithoutGrader.Where(l => l.ParentId == null).ToList();
            var subLocations = locationsWithoutGrader.Where(l => l.ParentId != null).ToList();

            // Parents are written before sublocations, so a sublocation's ParentId can name a row
            // that is already stored. For example, a warehouse W with no parent and a bay B with
            // parent W are fetched: W is written in the first batch and B in the second.
            await _locationRepository.SyncManyAsync(parentLocations);
            await _locationRepository.SyncManyAsync(subLocations);
        }

        public async Task SyncHandlingUnitTypes()
        {
            var lastUpdatedAt = await _handlingUnitTypeRepository.GetLastUpdatedAtAsync();
            var handlingUnitTypes = lastUpdatedAt == null
                ? await _apiHub.HandlingUnitType_GetAllAsync()
                : await _apiHub.HandlingUnitType_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _handlingUnitTypeRepository.SyncManyAsync(handlingUnitTypes);
        }

        public async Task SyncProductHandlingUnitTypeMappings()
        {
            var lastUpdatedAt = await _productHandlingUnitTypeMappingRepository.GetLastUpdatedAtAsync();
            var productHandlingUnitTypeMappings = lastUpdatedAt == null
                ? await _apiHub.ProductHandlingUnitTypeMapping_GetAllAsync(null, null, [], true)
                : await _apiHub.ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _productHandlingUnitTypeMappingRepository.SyncManyAsync(productHandlingUnitTypeMappings);
        }

        public async Task SyncProductPackagings()
        {
            var lastUpdatedAt = await _productPackagingRepository.GetLastUpdatedAtAsync();
            var productPackagings = lastUpdatedAt == null
                ? await _apiHub.ProductPackaging_GetAllAsync()
                : await _apiHub.ProductPackaging_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _productPackagingRepository.SyncManyAsync(productPackagings);
        }

        public async Task SyncProducts()
        {
            var lastUpdatedAt = await _productRepository.GetLastUpdatedAtAsync();
            var products = lastUpdatedAt == null
                ? await _apiHub.Product_GetAllAsync()
                : await _apiHub.Product_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _productRepository.SyncManyAsync(products);
        }

        /// <summary>
        /// Pack specs are fetched in full, not incrementally, together with their levels, the
        /// levels' materials, their operation types and their products. The tree is then split into
        /// one flat list per table, and each list goes to its own repository.
        /// </summary>
        public async Task SyncPackSpecs()
        {
            string[] includes = ["PackSpecLevels", "PackSpecLevels.PackSpecMaterials", "PackSpecOperationTypes", "PackSpecProducts"];
            var packSpecs = await _apiHub.PackSpec_GetAllAsync(includes);

            // Each list is built with ToList now, so it holds the children before the navigation
            // collections are nulled below. A lazy SelectMany would run after that and yield
            // nothing. Null collections count as empty through ?? [].
            var packSpecOperationTypes = packSpecs.SelectMany(x => x.PackSpecOperationTypes ?? []).ToList();
            var packSpeckLevels = packSpecs.SelectMany(x => x.PackSpecLevels ?? []).ToList();
            // Materials hang on levels, not on pack specs, so they are flattened from the level
            // list. For example, 2 pack specs with 3 levels each, and 2 materials per level, give
            // 6 levels and 12 materials.
            var packSpecMaterials = packSpeckLevels.SelectMany(x => x.PackSpecMaterials ?? []).ToList();
            var packSpecProducts = packSpecs.SelectMany(x => x.PackSpecProducts ?? []).ToList();

            // The collections are cleared after the flat lists are taken, so each repository is
            // handed only its own rows.
            packSpecs.ForEach(x =>
            {
                x.PackSpecLevels = null;
                x.PackSpecOperationTypes = null;
                x.PackSpecProducts = null;
            });

            packSpeckLevels.ForEach(x =>
            {
                x.PackSpecMaterials = null;
            });


            // Parents are written before their children: pack specs, then operation types and
            // levels, then the materials of those levels, then products.
            await _packSpecRepository.SyncAllAsync(packSpecs);
            await _packSpecOperationTypeRepository.SyncAllAsync(packSpecOperationTypes);
            await _packSpecLevelRepository.SyncAllAsync(packSpeckLevels);
            await _packSpecMaterialRepository.SyncAllAsync(packSpecMaterials);
            await _packSpecProductRepository.SyncAllAsync(packSpecProducts);
        }

        /// <summary>
        /// SyncAllDb does not call this. In a full run, pack spec products are written through
        /// SyncPackSpecs.
        /// </summary>
        public async Task SyncPackSpecProducts()
        {
            var lastUpdatedAt = await _packSpecProductRepository.GetLastUpdatedAtAsync();
            var packSpecProducts = lastUpdatedAt == null
                ? await _apiHub.PackSpecProduct_GetAllAsync()
                : await _apiHub.PackSpecProduct_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _packSpecProductRepository.SyncManyAsync(packSpecProducts);
        }

        /// <summary>
        /// Series are stored in the reference stage. This comes before the handling unit and
        /// document pulls, which loop over the local series list.
        /// </summary>
        public async Task SyncSeries()
        {
            var lastUpdatedAt = await _seriesRepository.GetLastUpdatedAtAsync();
            var series = lastUpdatedAt == null
                ? await _apiHub.Series_GetAllAsync()
                : await _apiHub.Series_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _seriesRepository.SyncManyAsync(series);
        }

        public async Task SyncTradeLots()
        {
            // Trade lots are fetched in full on every run and written with SyncAllAsync.
            var tradeLots = await _apiTradeLotService.GetAllAsync([], true);
            await _tradeLotRepository.SyncAllAsync(tradeLots);
        }

        public async Task SyncTerminals()
        {
            // On a first run this is null and is replaced by the server row below.
            var currentTerminal = await _terminalRepository.FindByIdAsync(_terminalId);

            var allTerminals = await _apiHub.Terminal_GetAllAsync();
            // First throws InvalidOperationException when the server does not list this terminal's
            // id. That ends the whole full run.
            var remoteTerminal = allTerminals.First(t => t.Id == _terminalId);
            currentTerminal ??= remoteTerminal; // if this terminal is not registered locally, sync local with the remote version

            // currentTerminal.Id equals _terminalId on both paths, so the others are every server
            // terminal except this one.
            var otherTerminals = allTerminals.Where(t => t.Id != currentTerminal.Id).ToList();

            // cache all references before wiping so they can be restored
            var referenceMap = otherTerminals.ToDictionary(
                t => t.Id!.Value,
                t => new
                {
                    t.DocumentPrinterTerminalId,
                    t.PalletLabelPrinterTerminalId,
                    t.PackagingLabelPrinterTerminalId,
                    t.ExpPalletLabelPrinterTerminalId
                });

            // first pass — wipe all references to avoid FK violations
            foreach (var terminal in otherTerminals)
            {
                terminal.DocumentPrinterTerminalId = null;
                terminal.PalletLabelPrinterTerminalId = null;
                terminal.PackagingLabelPrinterTerminalId = null;
                terminal.ExpPalletLabelPrinterTerminalId = null;
                terminal.EggGraderId = null;
            }

            // The first write stores the other terminals with their printer links and graders
            // cleared. The printer links come back in the second write; the graders do not.
            await _terminalRepository.SyncManyAsync(otherTerminals);

            // Graders are not kept here, so this terminal's is left out too; the production screens
            // and the settings dialog read the terminal from the server.
            remoteTerminal.EggGraderId = null;

            // A local edit newer than the server's is pushed up; otherwise the server row
            // overwrites the local one, including when both are equal. This terminal is stored
            // before the others' printer references are restored, since they may name it.
            if (currentTerminal.UpdatedAt > remoteTerminal.UpdatedAt)
                await _apiHub.Terminal_UpdateAsync(currentTerminal);
            else if (currentTerminal.UpdatedAt <= remoteTerminal.UpdatedAt)
                await _terminalRepository.SyncAsync(remoteTerminal);

            // second pass — restore references now that all terminals exist
            foreach (var terminal in otherTerminals)
            {
                // The map was built from the same list before the wipe, so every id is present.
                // The grader id is not in the map and stays null.
                var refs = referenceMap[terminal.Id!.Value];
                terminal.DocumentPrinterTerminalId = refs.DocumentPrinterTerminalId;
                terminal.PalletLabelPrinterTerminalId = refs.PalletLabelPrinterTerminalId;
                terminal.PackagingLabelPrinterTerminalId = refs.PackagingLabelPrinterTerminalId;
                terminal.ExpPalletLabelPrinterTerminalId = refs.ExpPalletLabelPrinterTerminalId;
            }

            // The second write stores the restored printer references, now that every terminal
            // they may name has been stored.
            await _terminalRepository.SyncManyAsync(otherTerminals);
        }

        public async Task SyncTerminalTemplates()
        {
            // Templates are fetched in full each run. Their screens are synced in a later stage.
            var terminalTemplates = await _apiHub.TerminalTemplate_GetAllAsync();
            await _terminalTemplateRepository.SyncAllAsync(terminalTemplates);
        }

        public async Task SyncTerminalTemplateScreens()
        {
            // Screens are fetched in full, one stage after their templates.
            var terminalTemplateScreens = await _apiHub.TerminalTemplateScreen_GetAllAsync();
            await _terminalTemplateScreenRepository.SyncAllAsync(terminalTemplateScreens);
        }

        public async Task SyncUsers()
        {
            var sw = Stopwatch.StartNew();
            var lastUpdatedAt = await _userRepository.GetLastUpdatedAtAsync();
            var users = lastUpdatedAt == null
                ? await _apiHub.User_GetAllAsync()
                : await _apiHub.User_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _userRepository.SyncManyAsync(users);
        }

        public async Task SyncUOMCategories()
        {
            var lastUpdatedAt = await _uomCategoryRepository.GetLastUpdatedAtAsync();
            var uomCategories = lastUpdatedAt == null
                ? await _apiHub.UOMCategory_GetAllAsync()
                : await _apiHub.UOMCategory_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _uomCategoryRepository.SyncManyAsync(uomCategories);
        }

        public async Task SyncVehicles()
        {
            var lastUpdatedAt = await _vehicleRepository.GetLastUpdatedAtAsync();
            var vehicles = lastUpdatedAt == null
                ? await _apiHub.Vehicle_GetAllAsync()
                : await _apiHub.Vehicle_GetUpdatedSinceAsync(lastUpdatedAt.Value);

            await _vehicleRepository.SyncManyAsync(vehicles);
        }

        public async Task SyncLots()
        {
            // Like the handling units, this terminal's lots are pushed before lots are pulled.
            await SyncLocalLots();
            await SyncRemoteLots();
        }

        public async Task SyncLocalLots()
        {
            var lotFilter = new LotFilter { SeriesId = _seriesId };
            var lastUpdatedAt = await _lotRepository.GetLastUpdatedAtAsync(lotFilter);
            // Every local lot of this terminal's series is read and sent. An empty series sends
            // nothing.
            var lots = await _lotRepository.GetAllAsync(filter: lotFilter);

            if (lots.Count > 0)
                await _apiHub.Lot_SyncManyAsync(lots);
        }

        public async Task SyncRemoteLots()
        {
            // This pull is neither per series nor incremental: all lots of the three listed types
            // are fetched on every run.
            var lots = await _apiHub.Lot_GetAllAsync(filter: new LotFilter
            {
                LotTypeIds = [LotType.RawEggId, LotType.IndustryEggId, LotType.CustomId]
            });
            // Lots tied to a trade lot or to a production batch are dropped. For example, fetched
            // lots A (no links), B (TradeLotId set) and C (ProductionBatchId set) leave only A for
            // SyncAllAsync.
            lots = [.. lots.Where(l => l.TradeLotId == null && l.ProductionBatchId == null)];
            await _lotRepository.SyncAllAsync(lots);
        }

        public async Task SyncDocuments()
        {
            // The push runs before the pull, as with handling units and lots.
            await SyncLocalDocuments();
            await SyncRemoteDocuments();
        }

        public async Task SyncLocalDocuments()
        {
            // The push is measured against the server's newest document of the series, not the
            // local one.
            var remoteLastUpdatedAt = await _apiDocumentService.GetLastUpdatedAtAsync(_seriesId);
            var localLastUpdatedAt = await _dbDocumentService.GetLastUpdatedAtAsync(_seriesId);
            string[] includes = ["DocumentLines", "DocumentLines.DocumentLineAllocations"];

            // With no server timestamp, every local document of the series is sent. Otherwise only
            // local documents updated since the server's newest are sent; for example, a server
            // newest of 09:00 sends the local documents updated after 09:00.
            var documents = remoteLastUpdatedAt == null
                ? await _dbDocumentService.GetAllAsync(filter: new DocumentFilter { SeriesId = _seriesId }, includes: includes)
                : await _dbDocumentService.GetUpdatedSinceAsync(remoteLastUpdatedAt.Value, _seriesId, includes: includes);

            if (documents.Count > 0)
                await _apiDocumentService.SyncManyAsync(documents);

            // Documents of type GTId are sent on every run in full, whatever their series or
            // update time. This is a second push after the series push, so a GTId document of this
            // series can be sent twice.
            var stocktakeFilter = new DocumentFilter { DocumentTypeId = DocumentType.GTId };
            var stocktakeDocuments = await _dbDocumentService.GetAllAsync(filter: stocktakeFilter, includes: includes);

            if (stocktakeDocuments.Count > 0)
                await _apiDocumentService.SyncManyAsync(stocktakeDocuments);
        }

        public async Task SyncRemoteDocuments()
        {
            string[] includes = ["DocumentLines", "DocumentLines.DocumentLineAllocations"];

            // The terminal's location must already be stored locally, which SyncLocations does in
            // an earlier stage.
            var terminalLocation = await _locationRepository.FindByIdAsync(_terminal.LocationId!.Value);
            // The parent of the location is used if it has one, otherwise the location itself. For
            // example, a terminal at bay B under W gives W, and a terminal placed directly at W
            // also gives W.
            var terminalWarehouseId = terminalLocation.ParentId ?? terminalLocation.Id!.Value;

            var series = await _seriesRepository.GetAllAsync();
            // The pull covers the stock-holding locations whose parent is that location.
            var warehouses = await _locationRepository.GetAllAsync(filter: new LocationFilter { HasStock = true, ParentId = terminalWarehouseId });

            // The server is queried for each pair of series and location. With 3 series and 4
            // locations, that is 12 timestamp queries before any documents are fetched.
            foreach (var seriesItem in series)
                foreach (var warehouse in warehouses)
                {
                    var remoteLastUpdatedAt = await _apiDocumentService.GetLastUpdatedAtAsync(seriesItem.Id, warehouse.Id);

                    // A pair for which the server has no timestamp has no documents there and is
                    // skipped.
                    if (remoteLastUpdatedAt != null)
                    {
                        var localLastUpdatedAt = await _dbDocumentService.GetLastUpdatedAtAsync(seriesItem.Id, warehouse.Id);
                        // When there are no local documents for the pair, DateTime.MinValue makes
                        // the changes-since fetch span all time, so no separate full fetch is
                        // needed.
                        localLastUpdatedAt ??= DateTime.MinValue;

                        var documents = await _apiDocumentService.GetUpdatedSinceAsync(localLastUpdatedAt.Value, seriesItem.Id, warehouse.Id, includes);
                        if (documents.Count > 0)
                            await _dbDocumentService.SyncManyAsync(documents);
                    }
                }
        }

        /// <summary>
        /// The confirmed customer orders (EC), which the terminal ships (EX), are kept with their
        /// lines, so the order search, the preview and the shipping read them here. An order kept
        /// here that is no longer confirmed on the server is brought again, so it leaves the list.
        /// </summary>
        public async Task SyncOrders()
        {
            // Only the lines are included here, not their allocations.
            string[] includes = ["DocumentLines"];
            var filter = new DocumentFilter { DocumentTypeId = DocumentType.ECId, DocumentStatusIds = [DocumentStatus.ConfirmedId] };
            var orders = await _apiDocumentService.GetAllAsync(filter: filter, includes: includes);
            // These are orders stored locally as confirmed that the server no longer lists as
            // confirmed. For example, local {A, B} and server {B, C} give {A}. A is fetched again
            // by id and stored with its current status, so a search for confirmed orders no longer
            // finds it.
            var endedIds = (await _dbDocumentService.GetAllAsync(filter: filter)).Select(d => d.Id!.Value).Except(orders.Select(o => o.Id!.Value)).ToList();
            if (endedIds.Count > 0)
                orders.AddRange(await _apiDocumentService.GetAllAsync(filter: new DocumentFilter { Ids = endedIds }, includes: includes));

            // With no confirmed orders on the server and none ended, nothing is written.
            if (orders.Count > 0)
                await _dbDocumentService.SyncManyAsync(orders);
        }

        /// <summary>
        /// A local document and the related documents returned with it are pushed. First come the
        /// handling units and lots their allocations name, then the documents, so the server
        /// already holds what the document rows refer to.
        /// </summary>
        public async Task SyncDocumentWithRelated(Guid documentId)
        {
            string[] includes = ["DocumentLines", "DocumentLines.DocumentLineAllocations"];
            var documents = await _dbDocumentService.GetDocumentWithRelatedList(documentId, includes);

            // HandlingUnits
            var handlingUnitIds = documents
                .SelectMany(d => d.DocumentLines)
                .SelectMany(dl => dl.DocumentLineAllocations)
                .SelectMany(dla => new[] { dla.DestinationHandlingUnitId, dla.OriginHandlingUnitId })
                .Where(id => id != null)
                .Select(id => id!.Value)
                .Distinct()
                .ToList();

            var handlingUnits = await _handlingUnitRepository.GetByIdsAsync(handlingUnitIds);

            if (handlingUnits.Count > 0)
                await _apiHub.HandlingUnit_SyncManyAsync(handlingUnits);

            // Lots
            var lotIds = documents
                .SelectMany(d => d.DocumentLines)
                .SelectMany(dl => dl.DocumentLineAllocations)
                .Select(dla => dla.LotId)
                .Where(id => id != null)
                .Select(id => id!.Value)
                .Distinct()
                .ToList();

            // The lot ids are gathered the same way from the same allocations.
            var lots = await _lotRepository.GetByIdsAsync(lotIds);

            if (lots.Count > 0)
                await _apiHub.Lot_SyncManyAsync(lots);

            // Documents
            await _apiDocumentService.SyncManyAsync(documents);
        }

        public async Task SyncDocument(Guid documentId)
        {
            string[] includes = ["DocumentLines", "DocumentLines.DocumentLineAllocations"];

            // Only this one document is pushed, with its lines and allocations but without its
            // handling units or lots. It throws if the document is not stored locally.
            var document = await _dbDocumentService.FindByIdAsync(documentId, includes)
                ?? throw new Exception("Document is null");

            await _apiDocumentService.SyncManyAsync([document]);
        }

        public async Task<bool> TrySyncDocument(Guid documentId)
        {
            // When the client is offline, false is returned without any attempt.
            if (!_apiClient.IsConnected)
                return false;

            // Any exception from the push is caught and turned into false. True means the handling
            // units, lots and documents all went up.
            try
            {
                await SyncDocumentWithRelated(documentId);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Report files are replaced in full from the server on every run, so they come with
        /// their content.
        /// </summary>
        public async Task SyncReportFiles()
        {
            // This needs no terminal or series, so it runs next to the database sync without
            // waiting for any of its stages.
            var reportFiles = await _apiHub.ReportFile_GetAllAsync(includeContent: true);
            await _reportFileService.SyncAllAsync(reportFiles);
        }
    }
}
