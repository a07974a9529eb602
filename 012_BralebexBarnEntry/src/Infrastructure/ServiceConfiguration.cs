/*
 * Builds the dependency-injection container for the barn-entry application in a single static call
 * that the host must make before the service provider is built. Serilog is wired into logging, and
 * an application-helper singleton is created from the installed-version information that Velopack
 * reports. Database-backed repositories and services are registered as transient; session,
 * settings, sync, event and API-client types are registered as singletons. A scoped SQLite
 * AppDbContext finds its file through the helper singleton's data directory, so it depends on that
 * earlier registration.
 */
using System;
using System.IO;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.EFCore.Interceptors;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.Repositories;
using Bralebex.Persistence.Services;
using Bralebex.Reporting.Interfaces;
using Bralebex.Reporting.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Network;
using Bralebex.Client.Services;
using Bralebex.Events.Interfaces;
using Bralebex.Events.Services;
using Bralebex.BarnEntry.Configuration;
using Bralebex.BarnEntry.Hubs;
using Bralebex.BarnEntry.Managers;
using Bralebex.BarnEntry.Services;
using Serilog;
using Velopack.Locators;

namespace Bralebex.BarnEntry.Infrastructure;

/// <summary>
/// Holds only the registration method and no state, so calling it twice on the same collection
/// would add every registration a second time.
/// </summary>
public static class ServiceConfiguration
{
    /// <summary>
    /// Only describes services; nothing is constructed until the provider built from this
    /// collection resolves them. Order within the method matters only where the same service type
    /// is registered more than once, because Microsoft's container returns the last registration
    /// when one instance is requested.
    /// </summary>
    public static void ConfigureServices(IServiceCollection collection)
    {
        // Routes Microsoft.Extensions.Logging output to Serilog, so Serilog's own logger
        // configuration decides the sinks and format.
        collection.AddLogging(loggingBuilder =>
        {
            // With dispose set to true, disposing the logger provider also disposes the Serilog
            // logger and flushes any buffered events.
            loggingBuilder.AddSerilog(dispose: true);
            // Drops Trace, Debug and Information messages from every ILogger, EF Core's included,
            // before they reach Serilog.
            loggingBuilder.SetMinimumLevel(LogLevel.Warning);
        });

        // The factory lambda runs once, on first resolution, because the registration is a
        // singleton; later requests get that same instance.
        collection
            .AddSingleton<IAppHelperService, AppHelperService>(
                serviceProvider =>
                {
                    // Asks Velopack for the install locator for the current operating system;
                    // outside a Velopack-installed copy the reported version can be null.
                    var locator = VelopackLocator.CreateDefaultForPlatform();
                    // The boolean passed in is just whether a version was found. For example, when
                    // run from a build folder without a Velopack install,
                    // CurrentlyInstalledVersion is null, so false and null are passed together.
                    return new AppHelperService(ApplicationType.BarnEntry, locator.CurrentlyInstalledVersion != null, locator.CurrentlyInstalledVersion);
                })
            .AddSingleton<SqliteWalInterceptor>()
        ;

        // Repositories
        collection
            .AddTransient<IVehicleRepository, DBVehicleRepository>()
            .AddTransient<ISupplierRepository, DBSupplierRepository>()
            .AddTransient<IUserRoleRepository, DBUserRoleRepository>()
            .AddTransient<IUserRepository, DBUserRepository>()
            .AddTransient<IUOMCategoryRepository, DBUOMCategoryRepository>()
            .AddTransient<IUOMRepository, DBUOMRepository>()
            .AddTransient<ITerminalTemplateScreenRepository, DBTerminalTemplateScreenRepository>()
            .AddTransient<ITerminalTemplateRepository, DBTerminalTemplateRepository>()
            .AddTransient<ITerminalQuickLocationRepository, DBTerminalQuickLocationRepository>()
            .AddTransient<ITerminalDocumentTemplateRuleRepository, DBTerminalDocumentTemplateRuleRepository>()
            .AddTransient<ITerminalStateRepository, DBTerminalStateRepository>()
            .AddTransient<ITerminalScreenRepository, DBTerminalScreenRepository>()
            .AddTransient<ITerminalRepository, DBTerminalRepository>()
            .AddTransient<IStockTrackingTypeRepository, DBStockTrackingTypeRepository>()
            .AddTransient<ISeriesRepository, DBSeriesRepository>()
            .AddTransient<IProductionRunProductRepository, DBProductionRunProductRepository>()
            .AddTransient<IProductionRunBoxRepository, DBProductionRunBoxRepository>()
            .AddTransient<ISequenceCounterRepository, DBSequenceCounterRepository>()
            .AddTransient<IProductionRunRepository, DBProductionRunRepository>()
            .AddTransient<IProductUomRepository, DBProductUomRepository>()
            .AddTransient<IProductTypeRepository, DBProductTypeRepository>()
            .AddTransient<IProductionStateRepository, DBProductionStateRepository>()
            .AddTransient<IProductSupplierRepository, DBProductSupplierRepository>()
            .AddTransient<IProductRepository, DBProductRepository>()
            .AddTransient<IProductionRunSupplyStatusRepository, DBProductionRunSupplyStatusRepository>()
            .AddTransient<IProductionRunSupplyBatchRepository, DBProductionRunSupplyBatchRepository>()
            .AddTransient<IProductionRunSupplyRepository, DBProductionRunSupplyRepository>()
            .AddTransient<IProductionRunStatusRepository, DBProductionRunStatusRepository>()
            .AddTransient<IProductionRunProductBatchRepository, DBProductionRunProductBatchRepository>()
            .AddTransient<IProductionBatchRepository, DBProductionBatchRepository>()
            .AddTransient<IProductPackagingLineRepository, DBProductPackagingLineRepository>()
            .AddTransient<IProductPackagingRepository, DBProductPackagingRepository>()
            .AddTransient<IProductLocationStockSettingRepository, DBProductLocationStockSettingRepository>()
            .AddTransient<IProductEggSizeMappingRepository, DBProductEggSizeMappingRepository>()
            .AddTransient<IProductHandlingUnitTypeMappingRepository, DBProductHandlingUnitTypeMappingRepository>()
            .AddTransient<IPackSpecProductRepository, DBPackSpecProductRepository>()
            .AddTransient<IPackSpecOperationTypeRepository, DBPackSpecOperationTypeRepository>()
            .AddTransient<IPackSpecRepository, DBPackSpecRepository>()
            .AddTransient<IPackSpecMaterialRepository, DBPackSpecMaterialRepository>()
            .AddTransient<IPackSpecLevelRepository, DBPackSpecLevelRepository>()
            .AddTransient<IPackagingMaterialAllocationRepository, DBPackagingMaterialAllocationRepository>()
            .AddTransient<IOfflineShipmentLineAllocationRepository, DBOfflineShipmentLineAllocationRepository>()
            .AddTransient<IOfflineShipmentLineRepository, DBOfflineShipmentLineRepository>()
            .AddTransient<IOfflineShipmentRepository, DBOfflineShipmentRepository>()
            .AddTransient<IHandlingUnitTypeRepository, DBHandlingUnitTypeRepository>()
            .AddTransient<IHandlingUnitRepository, DBHandlingUnitRepository>()
            .AddTransient<ILotTypeRepository, DBLotTypeRepository>()
            .AddTransient<ILotRepository, DBLotRepository>()
            .AddTransient<ILocationTypeRepository, DBLocationTypeRepository>()
            .AddTransient<ILocationRepository, DBLocationRepository>()
            .AddTransient<IInventoryRepository, DBInventoryRepository>()
            .AddTransient<IEmployeeRepository, DBEmployeeRepository>()
            .AddTransient<IEggSizeRepository, DBEggSizeRepository>()
            .AddTransient<IEggProductionSystemRepository, DBEggProductionSystemRepository>()
            .AddTransient<IEggProducerSiteRepository, DBEggProducerSiteRepository>()
            .AddTransient<IEggGraderProductMappingRepository, DBEggGraderProductMappingRepository>()
            .AddTransient<IEggGraderLayingHouseRepository, DBEggGraderLayingHouseRepository>()
            .AddTransient<IEggGraderEquipmentConsumableRepository, DBEggGraderEquipmentConsumableRepository>()
            .AddTransient<IEggGraderEquipmentRepository, DBEggGraderEquipmentRepository>()
            .AddTransient<IEggGraderRepository, DBEggGraderRepository>()
            .AddTransient<IEggGradeRepository, DBEggGradeRepository>()
            .AddTransient<IEggDefectRepository, DBEggDefectRepository>()
            .AddTransient<IDocumentTypeDocumentStatusMappingRepository, DBDocumentTypeDocumentStatusMappingRepository>()
            .AddTransient<IDocumentTypeRepository, DBDocumentTypeRepository>()
            .AddTransient<IDocumentStatusChangeRepository, DBDocumentStatusChangeRepository>()
            .AddTransient<IDocumentStatusRepository, DBDocumentStatusRepository>()
            .AddTransient<IDocumentProductionBatchRepository, DBDocumentProductionBatchRepository>()
            .AddTransient<IDocumentLineAllocationRepository, DBDocumentLineAllocationRepository>()
            .AddTransient<IDocumentLineRepository, DBDocumentLineRepository>()
            .AddTransient<IDocumentEggGradingResultRepository, DBDocumentEggGradingResultRepository>()
            .AddTransient<IDriverRepository, DBDriverRepository>()
            .AddTransient<ICustomerRepository, DBCustomerRepository>()
            .AddTransient<ICustomerShippingAddressRepository, DBCustomerShippingAddressRepository>()
            .AddTransient<ICountryRepository, DBCountryRepository>()
            .AddTransient<ICompanyRepository, DBCompanyRepository>()
            .AddTransient<ICarrierRepository, DBCarrierRepository>()
            .AddTransient<IBOMLineRepository, DBBOMLineRepository>()
            .AddTransient<IBOMRepository, DBBOMRepository>()
            .AddTransient<IBackofficeDocumentTypeSeriesDefaultRepository, DBBackofficeDocumentTypeSeriesDefaultRepository>()
            .AddTransient<IBackofficeConfigurationRepository, DBBackofficeConfigurationRepository>()
            .AddTransient<IAddressRepository, DBAddressRepository>()
        ;

        // Services
        collection
            .AddTransient<IReportFileService, LocalReportFileService>()
            .AddTransient<ReportTypeService>()
            .AddTransient<IVehicleService, DBVehicleService>()
            .AddTransient<IDocumentTypeService, DBDocumentTypeService>()
            .AddTransient<IDocumentStatusService, DBDocumentStatusService>()
            .AddTransient<IDocumentLineService, DBDocumentLineService>()
            .AddTransient<IUserService, DBUserService>()
            .AddTransient<IUOMService, DBUOMService>()
            .AddTransient<ITradeLotRepository, DBTradeLotRepository>()
            .AddKeyedTransient<ITradeLotService, DBTradeLotService>("DB")
            .AddKeyedTransient<ITradeLotService, ApiTradeLotService>("Api")
            .AddTransient<StockMovementHelperService, StockMovementHelperService>()
            .AddTransient<ProductionReplenishmentService, ProductionReplenishmentService>()
            .AddTransient<ITerminalTemplateService, DBTerminalTemplateService>()
            .AddTransient<ITerminalStateService, DBTerminalStateService>()
            .AddTransient<ITerminalScreenService, DBTerminalScreenService>()
            .AddTransient<TerminalHelperService, TerminalHelperService>()
            .AddTransient<ITerminalService, DBTerminalService>()
            .AddTransient<ISupplierService, DBSupplierService>()
            .AddTransient<SeriesHelperService, SeriesHelperService>()
            .AddTransient<ISeriesService, DBSeriesService>()
            .AddTransient<IProductionRunStatusService, DBProductionRunStatusService>()
            .AddTransient<ISequenceCounterService, DBSequenceCounterService>()
            .AddTransient<IProductionBatchService, DBProductionBatchService>()
            .AddTransient<IProductionRunService, DBProductionRunService>()
            .AddTransient<IProductTypeService, DBProductTypeService>()
            .AddTransient<IProductPackagingService, ApiProductPackagingService>()
            .AddTransient<IProductService, DBProductService>()
            .AddTransient<IProductHandlingUnitTypeMappingService, DBProductHandlingUnitTypeMappingService>()
            .AddTransient<IPackagingMaterialService, DBPackagingMaterialService>()
            .AddTransient<IOfflineShipmentService, DBOfflineShipmentService>()
            .AddTransient<IInventoryService, DBInventoryService>()
            .AddTransient<IHandlingUnitTypeService, DBHandlingUnitTypeService>()
            .AddTransient<IHandlingUnitService, DBHandlingUnitService>()
            .AddTransient<ITradeLotService, DBTradeLotService>()
            .AddTransient<ILotTypeService, DBLotTypeService>()
            .AddTransient<ILotService, DBLotService>()
            .AddTransient<ILocationTypeService, DBLocationTypeService>()
            .AddTransient<ILocationService, DBLocationService>()
            .AddTransient<IEmployeeService, DBEmployeeService>()
            .AddTransient<IEggProductionSystemService, DBEggProductionSystemService>()
            .AddTransient<IEggGraderService, DBEggGraderService>()
            .AddTransient<IEggDefectService, DBEggDefectService>()
            .AddTransient<IDocumentTypeDocumentStatusMappingService, DBDocumentTypeDocumentStatusMappingService>()
            .AddTransient<IDriverService, DBDriverService>()
            .AddTransient<ICountryService, DBCountryService>()
            .AddTransient<ICompanyService, DBCompanyService>()
            .AddTransient<ICarrierService, DBCarrierService>()
            .AddTransient<IBackofficeConfigurationService, DBBackofficeConfigurationService>()
            .AddTransient<IAuthService, DBAuthService>()
            .AddKeyedTransient<IDocumentService, ApiDocumentService>("Api")
            .AddKeyedTransient<IDocumentService, DBDocumentService>("DB")
            .AddTransient<IDocumentService, DBDocumentService>()
            .AddTransient<IDocumentRepository, DBDocumentRepository>()
        ;
        // These singletons live as long as the root provider and are shared by every scope, so any
        // state they hold, such as the session or settings, is seen by all callers. A singleton
        // that takes a scoped service such as AppDbContext directly in its constructor would fail
        // when scope validation is on, so they have to create a scope to reach the database.
        // ApiReleaseService is the one transient in this group, so each resolution gets a fresh
        // instance.
        collection.AddTransient<ApiReleaseService>()
                  .AddSingleton<SessionManager>()
                  .AddSingleton<IDocumentSynchronizer, DocumentSynchronizer>()
                  .AddSingleton<SettingsManager>()
                  .AddSingleton<DBSyncManager>()
                  .AddSingleton<IEntityEventStore, EntityEventStore>()
                  .AddSingleton<IApiHubClient, ApiHubClient>()
                  .AddSingleton<IApiClient, ApiClient>()
            ;

        // Both the context and its options are scoped, so the options lambda runs once per scope
        // and each scope gets its own AppDbContext. Transient repositories and services that take
        // the context in the same scope therefore share one instance and one change tracker.
        collection
            .AddDbContext<AppDbContext>((IServiceProvider serviceProvider, DbContextOptionsBuilder options) =>
                {
                    // Path.Join adds a separator between the directory and the file name when one
                    // is needed. Unlike Path.Combine, it does not drop the directory if the second
                    // part looks rooted. The helper is resolved from the provider here, so the
                    // database location follows whatever data directory that singleton reports.
                    var dbPath = Path.Join(serviceProvider.GetRequiredService<IAppHelperService>().PermanentDataDirectory, "Database.db");
                    // The path is wrapped in double quotes inside the connection string so that a
                    // directory containing spaces or semicolons is read as a single Data Source
                    // value. Migrations are looked up in the separately named assembly rather than
                    // in the one that defines the context, so they must be generated and shipped
                    // in that project.
                    options
                        .UseSqlite($"Data Source=\"{dbPath}\"",
                            b => b.MigrationsAssembly("Bralebex.Migrations.Sqlite"))
                    ;
                    // Lets EF Core include parameter values and entity key values in its log
                    // messages and exceptions. With the minimum level set to Warning above, only
                    // warnings and errors carry them.
                    options.EnableSensitiveDataLogging(true);
                }, ServiceLifetime.Scoped, ServiceLifetime.Scoped)
            ;
    }
}
