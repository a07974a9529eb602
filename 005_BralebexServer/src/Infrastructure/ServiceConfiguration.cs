/*
 * Registers the server's dependency-injection services in one static method. It sets up an app
 * helper built from the Velopack install locator, settings that SettingsManager reloads on every
 * resolve, an EF Core second-level query cache, update download services with a hosted worker, and
 * an AppDbContext whose database provider is picked from those settings. The context factory pulls
 * the helper and settings from the same provider, so the data directory and connection string
 * follow whatever the settings hold. The rest maps repository and service interfaces to their
 * database-backed implementations, mostly transient, with some scoped entries and a few
 * singletons.
 */
using System;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services;
using Bralebex.Events.Interfaces;
using Bralebex.Events.Services;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.EFCore.Interfaces;
using Bralebex.Persistence.EFCore.Services;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.Repositories;
using Bralebex.Persistence.Services;
using Bralebex.Persistence.Validators;
using Bralebex.Reporting.Interfaces;
using Bralebex.Reporting.Services;
using Bralebex.Server.BackgroundServices;
using Bralebex.Server.Cache;
using Bralebex.Server.Configuration;
using Bralebex.Server.Interfaces;
using Bralebex.Server.Services;
using EFCoreSecondLevelCacheInterceptor;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Velopack;
using Velopack.Locators;

namespace Bralebex.Server.Infrastructure;

public static class ServiceConfiguration {
    /// <summary>
    /// Only adds descriptors; nothing is built here, so the factory lambdas run later, when a
    /// consumer first asks for the service. The TryAdd calls skip a service type that already has a
    /// registration, but the plain Add calls append another descriptor, and a single-service
    /// resolve then uses the last one added.
    /// </summary>
    public static void ConfigureServices(IServiceCollection services) {
        // ----Helpers ----//
        services.TryAddSingleton<IAppHelperService>(_ => {
            // Runs once, on first resolve of the singleton, so the install state is read a single
            // time for the life of the provider.
            var locator = VelopackLocator.CreateDefaultForPlatform();

            // The second argument is true only when the locator reports an installed version. When
            // it reports none, false is passed along with a null version, so the helper must cope
            // with running uninstalled.
            return new AppHelperService(ApplicationType.Server, locator.CurrentlyInstalledVersion != null, locator.CurrentlyInstalledVersion);
        });

        // ├── Configuration
        services.TryAddSingleton<SettingsManager>();
        // Transient, so each resolve calls LoadSettings again and every consumer gets its own
        // freshly loaded AppSettings rather than a shared copy.
        services.AddTransient<AppSettings>(serviceProvider => {
            var settingsManager = serviceProvider.GetRequiredService<SettingsManager>();

            return settingsManager.LoadSettings();
        });

        // ├── Cache
        services.AddEFSecondLevelCache(options =>
            options.UseMemoryCacheProvider()
                .ConfigureLogging(false)
                .UseCacheKeyPrefix("EF_")
                .UseDbCallsIfCachingProviderIsDown(TimeSpan.FromMinutes(1))
                .CacheAllQueries(CacheExpirationMode.Absolute, TimeSpan.FromMinutes(30))
        );
        // The cache set up above stores every query result for an absolute 30 minutes under keys
        // prefixed EF_. If the cache provider fails, it goes straight to the database for one
        // minute. Results are only cached on contexts that attach SecondLevelCacheInterceptor,
        // which below happens in the SQL Server branch only. AddMemoryCache uses TryAdd
        // internally, so calling it again elsewhere adds no duplicate.
        services.AddMemoryCache();

        // ├── Services
        services.AddSingleton<VelopackService>();

        // │   ├── EfCore
        services.AddScoped<IMigrationService, EfCoreMigrationService>();

        // │   ├── Updates
        services.AddTransient<UpdateDownloaderService>();

        // Background service to drive the downloads
        services.AddHostedService<UpdateDownloadBackgroundService>();

        // ├── Database Context
        services.AddDbContext<AppDbContext>((serviceProvider, options) => {
            // The helper is a singleton, so every context shares the same PermanentDataDirectory.
            var helper = serviceProvider.GetRequiredService<IAppHelperService>();
            // With optionsLifetime set to Scoped, this lambda runs once per scope, so AppSettings,
            // being transient, is reloaded for each scope. A provider or connection change
            // therefore reaches new scopes without a restart of the container.
            var settings = serviceProvider.GetRequiredService<AppSettings>();

            // Any provider value other than the two handled cases reaches the default branch. That
            // includes an unset or newly added enum member.
            switch (settings.Database.DatabaseProvider) {
                case DatabaseProvider.Sqlite:
                    // The SQLite connection string is built with the permanent data directory
                    // passed in. Its location therefore depends on the install state the helper
                    // captured at startup.
                    options.UseSqlite(settings.Database.Sqlite.GetConnectionString(helper.PermanentDataDirectory),
                        sqliteOptions => {
                            // Each provider points at its own migrations assembly, so the SQLite
                            // and SQL Server schema histories stay separate. The name must match
                            // the built assembly, or migrations will not be found.
                            sqliteOptions.MigrationsAssembly("Bralebex.Migrations.Sqlite");
                            // Split queries load included collections with separate SQL statements
                            // instead of one joined result. This avoids row multiplication on wide
                            // includes, at the cost of more round trips and no single-snapshot
                            // consistency across those statements.
                            sqliteOptions.UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
                        });
                    break;
                case DatabaseProvider.SqlServer:
                    // Unlike the SQLite branch, this one attaches the second-level cache
                    // interceptor. Resolving it needs AddEFSecondLevelCache to have registered it,
                    // which the cache section above does.
                    options.UseSqlServer(settings.Database.SqlServer.GetConnectionString(), sqlServerOptions => {
                        // Same separation as the SQLite branch: SQL Server migrations come only
                        // from their own assembly.
                        sqlServerOptions.MigrationsAssembly("Bralebex.Migrations.SqlServer");
                        sqlServerOptions.UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
                    }).AddInterceptors(serviceProvider.GetRequiredService<SecondLevelCacheInterceptor>());
                    break;


                default:
                    // This surfaces when a context is first created in a scope, not when the
                    // container is built. A bad setting therefore shows up on the first database
                    // use.
                    throw new System.InvalidOperationException("The configured database provider is invalid.");
            }
        }, contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);

        // ├── Validators
        services.AddTransient<DBSupplierValidator>();

        // ├── Events
        services.AddSingleton<IEntityEventStore, EntityEventStore>();

        // ├── Repositories
        services.AddTransient<IAddressRepository, DBAddressRepository>();
        // Transient services get a new instance per injection. The AppDbContext they depend on is
        // scoped, though, so all repositories and services resolved within one scope share a
        // single context and its change tracker.
        services.AddTransient<IAddressService, DBAddressService>();

        // Registered without a matching repository entry, so its data access comes through
        // whatever it injects.
        services.AddTransient<IAuthService, DBAuthService>();

        services.AddTransient<IBOMRepository, DBBOMRepository>();
        services.AddTransient<IBOMService, DBBOMService>();

        services.AddTransient<IBOMLineRepository, DBBOMLineRepository>();

        services.AddTransient<ICarrierRepository, DBCarrierRepository>();
        services.AddTransient<ICarrierService, DBCarrierService>();

        services.AddTransient<IJalmeRelService, DBJalmeRelService>();


        services.AddTransient<ICompanyRepository, DBCompanyRepository>();
        services.AddTransient<ICompanyService, DBCompanyService>();

        // The backoffice group registers three repositories and two services. The document-type
        // series default repository has no service of its own here.
        services.AddTransient<IBackofficeConfigurationRepository, DBBackofficeConfigurationRepository>();
        services.AddTransient<IBackofficeDocumentTypeSeriesDefaultRepository, DBBackofficeDocumentTypeSeriesDefaultRepository>();
        services.AddTransient<IBackofficeConfigurationService, DBBackofficeConfigurationService>();
        services.AddTransient<IBackofficeWorkstationRepository, DBBackofficeWorkstationRepository>();
        services.AddTransient<IBackofficeWorkstationService, DBBackofficeWorkstationService>();

        services.AddTransient<ICountryRepository, DBCountryRepository>();
        services.AddTransient<ICountryService, DBCountryService>();

        services.AddTransient<ICustomerRepository, DBCustomerRepository>();
        services.AddTransient<ICustomerService, DBCustomerService>();

        services.AddTransient<ICustomerShippingAddressRepository, DBCustomerShippingAddressRepository>();

        // Not database-backed like its neighbours; the concrete type is DiagnosticsService.
        services.AddTransient<IDiagnosticsService, DiagnosticsService>();

        services.AddTransient<IDocumentRepository, DBDocumentRepository>();
        services.AddTransient<IDocumentService, DBDocumentService>();
        // Singleton, so one instance is shared across every scope for the provider's lifetime,
        // while the document services beside it are rebuilt on each injection.
        services.AddSingleton<IDocumentLeaseStore, MemoryDocumentLeaseStore>();

        // Several repositories, such as this one, have no service registered next to them. They
        // are reached only by injecting the repository interface.
        services.AddTransient<IDocumentEggGradingResultRepository, DBDocumentEggGradingResultRepository>();

        services.AddTransient<IDocumentLineRepository, DBDocumentLineRepository>();
        services.AddTransient<IDocumentLineService, DBDocumentLineService>();

        services.AddTransient<IDocumentLineAllocationRepository, DBDocumentLineAllocationRepository>();
        services.AddTransient<IDocumentLineAllocationService, DBDocumentLineAllocationService>();

        services.AddTransient<IDocumentProductionBatchRepository, DBDocumentProductionBatchRepository>();
        services.AddTransient<IDocumentStatusRepository, DBDocumentStatusRepository>();
        services.AddTransient<IDocumentStatusService, DBDocumentStatusService>();
        services.AddTransient<IDocumentStatusChangeRepository, DBDocumentStatusChangeRepository>();

        services.AddTransient<IDocumentTypeRepository, DBDocumentTypeRepository>();
        services.AddTransient<IDocumentTypeService, DBDocumentTypeService>();

        services.AddTransient<IDocumentTypeDocumentStatusMappingRepository, DBDocumentTypeDocumentStatusMappingRepository>();
        services.AddTransient<IDocumentTypeDocumentStatusMappingService, DBDocumentTypeDocumentStatusMappingService>();

        services.AddTransient<IDriverRepository, DBDriverRepository>();
        services.AddTransient<IDriverService, DBDriverService>();
       
        services.AddTransient<IEggDefectRepository, DBEggDefectRepository>();
        services.AddTransient<IEggDefectService, DBEggDefectService>();

        services.AddTransient<IEggGraderProductionSystemMappingRepository, DBEggGraderProductionSystemMappingRepository>();
        services.AddTransient<IEggGraderProductionSystemMappingService, DBEggGraderProductionSystemMappingService>();

        services.AddTransient<IEggGraderRepository, DBEggGraderRepository>();
        services.AddTransient<IEggGraderService, DBEggGraderService>();

        services.AddTransient<IEggGraderEquipmentRepository, DBEggGraderEquipmentRepository>();
        services.AddTransient<IEggGraderEquipmentConsumableRepository, DBEggGraderEquipmentConsumableRepository>();
        services.AddTransient<IEggGraderLayingHouseRepository, DBEggGraderLayingHouseRepository>();
        services.AddTransient<IEggGraderProductMappingRepository, DBEggGraderProductMappingRepository>();
        services.AddTransient<IEggGraderProductRepository, DBEggGraderProductRepository>();
        services.AddTransient<IEggGraderProductService, DBEggGraderProductService>();
        services.AddTransient<IEggGraderTypeRepository, DBEggGraderTypeRepository>();
        services.AddTransient<IEggGraderTypeService, DBEggGraderTypeService>();

        services.AddTransient<IEggGradeRepository, DBEggGradeRepository>();
        services.AddTransient<IEggGradeService, DBEggGradeService>();

        services.AddTransient<IEggProducerSiteRepository, DBEggProducerSiteRepository>();
        services.AddTransient<IEggProducerSiteService, DBEggProducerSiteService>();

        services.AddTransient<IEggSizeRepository, DBEggSizeRepository>();
        services.AddTransient<IEggSizeService, DBEggSizeService>();

        services.AddTransient<IEggProductionSystemRepository, DBEggProductionSystemRepository>();
        services.AddTransient<IEggProductionSystemService, DBEggProductionSystemService>();

        services.AddTransient<IEmployeeRepository, DBEmployeeRepository>();
        services.AddTransient<IEmployeeService, DBEmployeeService>();

        services.AddTransient<IInventoryRepository, DBInventoryRepository>();
        services.AddTransient<IInventoryService, DBInventoryService>();

        services.AddTransient<ILocationRepository, DBLocationRepository>();
        // Scoped service over a transient repository: one service instance per scope, holding the
        // repository instance created when the service was first built in that scope.
        services.AddScoped<ILocationService, DBLocationService>();

        services.AddTransient<ILocationTypeRepository, DBLocationTypeRepository>();
        services.AddTransient<ILocationTypeService, DBLocationTypeService>();

        services.AddTransient<ILotRepository, DBLotRepository>();
        // The lot, lot type and handling unit type services are scoped, while their repositories
        // stay transient, as with locations above.
        services.AddScoped<ILotService, DBLotService>();

        services.AddTransient<ILotTypeRepository, DBLotTypeRepository>();
        services.AddScoped<ILotTypeService, DBLotTypeService>();

        services.AddTransient<IHandlingUnitRepository, DBHandlingUnitRepository>();
        services.AddTransient<IHandlingUnitService, DBHandlingUnitService>();

        services.AddTransient<IHandlingUnitTypeRepository, DBHandlingUnitTypeRepository>();
        services.AddScoped<IHandlingUnitTypeService, DBHandlingUnitTypeService>();

        services.AddTransient<IOfflineShipmentRepository, DBOfflineShipmentRepository>();
        services.AddTransient<IOfflineShipmentService, DBOfflineShipmentService>();

        services.AddTransient<IOfflineShipmentLineRepository, DBOfflineShipmentLineRepository>();

        services.AddTransient<IOfflineShipmentLineAllocationRepository, DBOfflineShipmentLineAllocationRepository>();

        services.AddTransient<IPackagingMaterialService, DBPackagingMaterialService>();

        services.AddTransient<IPackagingMaterialTypeRepository, DBPackagingMaterialTypeRepository>();
        services.AddTransient<IPackagingMaterialTypeService, DBPackagingMaterialTypeService>();

        services.AddTransient<IPackagingMaterialAllocationRepository, DBPackagingMaterialAllocationRepository>();

        services.AddTransient<IPackSpecLevelRepository, DBPackSpecLevelRepository>();
        services.AddTransient<IPackSpecLevelService, DBPackSpecLevelService>();

        services.AddTransient<IPackSpecMaterialRepository, DBPackSpecMaterialRepository>();
        services.AddTransient<IPackSpecMaterialService, DBPackSpecMaterialService>();

        services.AddTransient<IPackSpecOperationTypeRepository, DBPackSpecOperationTypeRepository>();

        services.AddTransient<IPackSpecProductRepository, DBPackSpecProductRepository>();
        services.AddTransient<IPackSpecProductService, DBPackSpecProductService>();

        services.AddTransient<IPackSpecRepository, DBPackSpecRepository>();
        services.AddTransient<IPackSpecService, DBPackSpecService>();

        services.AddTransient<IProductHandlingUnitTypeMappingRepository, DBProductHandlingUnitTypeMappingRepository>();
        services.AddScoped<IProductHandlingUnitTypeMappingService, DBProductHandlingUnitTypeMappingService>();

        services.AddTransient<IProductEggSizeMappingRepository, DBProductEggSizeMappingRepository>();
        services.AddTransient<IProductEggSizeMappingService, DBProductEggSizeMappingService>();

        services.AddTransient<IProductLocationStockSettingRepository, DBProductLocationStockSettingRepository>();

        services.AddTransient<IProductRepository, DBProductRepository>();
        services.AddTransient<IProductService, DBProductService>();
        
        services.AddTransient<IProductPackagingRepository, DBProductPackagingRepository>();
        services.AddTransient<IProductPackagingService, DBProductPackagingService>();

        services.AddTransient<IProductPackagingLineRepository, DBProductPackagingLineRepository>();

        services.AddTransient<IProductTypeRepository, DBProductTypeRepository>();
        services.AddTransient<IProductTypeService, DBProductTypeService>();

        services.AddTransient<IProductSupplierRepository, DBProductSupplierRepository>();

        services.AddTransient<IProductUomRepository, DBProductUomRepository>();

        // Registered by concrete class, not interface, so consumers must inject
        // ProductionReplenishmentService itself.
        services.AddTransient<ProductionReplenishmentService>();

        services.AddTransient<IProductionBatchRepository, DBProductionBatchRepository>();
        services.AddTransient<IProductionBatchService, DBProductionBatchService>();

        services.AddTransient<IProductionRunRepository, DBProductionRunRepository>();
        services.AddTransient<IProductionRunService, DBProductionRunService>();

        services.AddTransient<IProductionRunBoxRepository, DBProductionRunBoxRepository>();

        services.AddTransient<IProductionRunProductRepository, DBProductionRunProductRepository>();

        services.AddTransient<IProductionRunProductBatchRepository, DBProductionRunProductBatchRepository>();

        services.AddTransient<IProductionRunSupplyRepository, DBProductionRunSupplyRepository>();

        services.AddTransient<IProductionRunSupplyBatchRepository, DBProductionRunSupplyBatchRepository>();

        services.AddTransient<IProductionRunSupplyStatusRepository, DBProductionRunSupplyStatusRepository>();
        services.AddTransient<IProductionRunSupplyStatusService, DBProductionRunSupplyStatusService>();

        services.AddTransient<IProductionRunStatusRepository, DBProductionRunStatusRepository>();
        services.AddTransient<IProductionRunStatusService, DBProductionRunStatusService>();

        services.AddTransient<IProductionStateRepository, DBProductionStateRepository>();
        services.AddTransient<IProductionStateService, DBProductionStateService>();

        services.AddTransient<IRolePermissionRepository, DBRolePermissionRepository>();
        services.AddTransient<IRoleRepository, DBRoleRepository>();
        services.AddTransient<IRoleService, DBRoleService>();

        services.AddTransient<ISequenceCounterRepository, DBSequenceCounterRepository>();
        // Scoped, so all consumers in one scope share a single sequence counter service and,
        // through it, the scope's AppDbContext.
        services.AddScoped<ISequenceCounterService, DBSequenceCounterService>();

        services.AddTransient<ISeriesRepository, DBSeriesRepository>();
        services.AddTransient<ISeriesService, DBSeriesService>();

        // Helper classes are registered by concrete type and are transient, so each consumer gets
        // its own instance.
        services.AddTransient<SeriesHelperService>();

        services.AddTransient<StockMovementHelperService>();

        services.AddTransient<IStockTrackingTypeRepository, DBStockTrackingTypeRepository>();
        services.AddTransient<IStockTrackingTypeService, DBStockTrackingTypeService>();

        services.AddTransient<ISupplierRepository, DBSupplierRepository>();
        services.AddTransient<ISupplierService, DBSupplierService>();

        // The only repository here registered as scoped. Within a scope it is shared, unlike the
        // transient repositories around it.
        services.AddScoped<ISupplierProductTypeRepository, DBSupplierProductTypeRepository>();

        services.AddTransient<ITerminalRepository, DBTerminalRepository>();

        // TerminalHelperService is registered by concrete type, so it is injected by class name
        // rather than through an interface.
        services.AddTransient<TerminalHelperService>();

        services.AddTransient<ITerminalService, DBTerminalService>();

        services.AddTransient<ITerminalDocumentTemplateRuleRepository, DBTerminalDocumentTemplateRuleRepository>();

        // Singleton, so it lives for the provider's lifetime. A singleton cannot take scoped
        // dependencies such as AppDbContext directly in its constructor without capturing one
        // context beyond its scope.
        services.AddSingleton<ITerminalLogWriter, TerminalLogWriter>();

        services.AddTransient<ITerminalQuickLocationRepository, DBTerminalQuickLocationRepository>();

        services.AddTransient<ITerminalScreenRepository, DBTerminalScreenRepository>();
        services.AddTransient<ITerminalScreenService, DBTerminalScreenService>();

        services.AddTransient<ITerminalStateRepository, DBTerminalStateRepository>();
        services.AddTransient<ITerminalStateService, DBTerminalStateService>();

        services.AddTransient<ITerminalTemplateRepository, DBTerminalTemplateRepository>();
        services.AddTransient<ITerminalTemplateService, DBTerminalTemplateService>();

        services.AddTransient<ITerminalTemplateScreenRepository, DBTerminalTemplateScreenRepository>();
        // Scoped like several other services here. When resolved inside a scope, one instance
        // serves every consumer in that scope.
        services.AddScoped<ITerminalTemplateScreenService, DBTerminalTemplateScreenService>();

        services.AddTransient<ITerminalTypeRepository, DBTerminalTypeRepository>();
        services.AddTransient<ITerminalTypeService, DBTerminalTypeService>();

        services.AddTransient<ITerminalPrinterRepository, DBTerminalPrinterRepository>();
        services.AddTransient<ITerminalPrinterService, DBTerminalPrinterService>();

        services.AddTransient<ITradeLotRepository, DBTradeLotRepository>();
        // Trade lot, unit of measure, unit category and vehicle services below are scoped. Their
        // repositories stay transient.
        services.AddScoped<ITradeLotService, DBTradeLotService>();

        services.AddTransient<IUOMRepository, DBUOMRepository>();
        services.AddScoped<IUOMService, DBUOMService>();

        services.AddTransient<IUOMCategoryRepository, DBUOMCategoryRepository>();
        services.AddScoped<IUOMCategoryService, DBUOMCategoryService>();

        services.AddTransient<IUserRepository, DBUserRepository>();
        services.AddTransient<IUserService, DBUserService>();

        services.AddTransient<IUserRoleRepository, DBUserRoleRepository>();

        services.AddTransient<IVehicleRepository, DBVehicleRepository>();
        services.AddScoped<IVehicleService, DBVehicleService>();

        // ├── Reporting
        services.AddScoped<IReportFileService, LocalReportFileService>();
        // Registered by concrete class and scoped, so it shares the scope's instances of scoped
        // dependencies, such as the report file service above it.
        services.AddScoped<ReportTypeService>();
    }
}
