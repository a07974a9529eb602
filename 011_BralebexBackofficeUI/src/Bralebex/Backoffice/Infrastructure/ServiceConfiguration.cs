/*
 * Builds the application's dependency-injection registrations. A single static method adds
 * logging, caching, dialogs, updates, API clients, mapping, printing, reporting and UI
 * registrations to the IServiceCollection it is given. Nothing is constructed here: factory
 * lambdas run only when the built provider first resolves their service. After that, singletons
 * are reused for the life of the provider, and transients are created anew on every request. Where
 * a service type is registered more than once, a single resolution takes the last registration, so
 * order matters only for those types.
 */
using Bralebex.Backoffice.Configuration;
using Bralebex.Backoffice.Factories;
using Bralebex.Backoffice.Features.Identity.Authentication;
using Bralebex.Backoffice.Hubs;
using Bralebex.Backoffice.Interfaces;
using Bralebex.Backoffice.Services;
using Bralebex.Backoffice.UI.UserControls;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Backoffice.UI.Views.Dialogs;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Lib;
using Bralebex.Client.Managers;
using Bralebex.Client.Network;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Client.Wpf.Dialogs;
using Bralebex.Client.Wpf.Managers;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Caching;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services;
using Bralebex.Events.Interfaces;
using Bralebex.Events.Services;
using Bralebex.ImportExport;
using Bralebex.ImportExport.Configurations;
using Bralebex.ImportExport.Services;
using Bralebex.Reporting.Interfaces;
using Bralebex.Reporting.Services;
using Bralebex.Reporting.Wpf.Managers;
using Bralebex.Reporting.Wpf.Services;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Helper;
using Microsoft.Extensions.DependencyInjection;
using Notification.Wpf;
using Serilog;

namespace Bralebex.Backoffice.Infrastructure
{
    /// <summary>
    /// Holds no fields or state; the only effect of this class is what ConfigureServices adds to
    /// the collection passed in.
    /// </summary>
    public static class ServiceConfiguration
    {
        /// <summary>
        /// Adds every registration in one pass. It has to run before the provider is built, because
        /// a built provider does not see descriptors added to the collection afterwards.
        /// </summary>
        public static void ConfigureServices(IServiceCollection services)
        {
            // AddSerilog with no logger argument writes through Serilog's static Log.Logger, so
            // that logger must be configured before messages are logged. With dispose: true,
            // disposing the container at shutdown also disposes the logger, which flushes its
            // sinks.
            services.AddLogging(loggingBuilder => loggingBuilder.AddSerilog(dispose: true));
            // AddMemoryCache registers IMemoryCache with TryAdd as a singleton, so every consumer
            // asking for IMemoryCache shares one cache.
            services.AddMemoryCache();

            // The concrete manager is the singleton. The interface registration below forwards to
            // it, so WpfMessageDialogManager and IMessageDialogService resolve to the same object.
            // Registering the interface directly with an implementation type would create a
            // second, separate manager.
            services.AddSingleton<WpfMessageDialogManager>();
            // Transient here only means the lambda runs on each resolution. The lambda returns the
            // singleton every time, so no new dialog manager is created.
            services.AddTransient<IMessageDialogService>(serviceProvider => serviceProvider.GetRequiredService<WpfMessageDialogManager>());

            // Toast manager and UI-thread helper are singletons, so every window posts through the
            // same two instances.
            services.AddSingleton<IToastManager, WpfToastManager>();
            services.AddSingleton<IUIThreadHelper, WpfUIThreadHelper>();

            services.AddSingleton<VelopackService>();

            // This factory runs once, on the first resolution of IAppHelperService, so the
            // Velopack locator is queried at that moment and not at registration.
            services.AddSingleton<IAppHelperService>((serviceProvider) =>
            {
                var vl = Velopack.Locators.VelopackLocator.CreateDefaultForPlatform();
                // When the locator reports no installed version, isVelopackInstalled is false and
                // appVersion is null. Both values are passed to AppHelperService unchanged.
                bool isVelopackInstalled = vl.CurrentlyInstalledVersion != null;
                var appVersion = vl.CurrentlyInstalledVersion;
                // The application type is fixed to Backoffice for this host.
                var applicationType = Core.Enums.ApplicationType.Backoffice;
                return new AppHelperService(applicationType, isVelopackInstalled, appVersion);
            });
            
            services.AddTransient<ApiReleaseService>();

            // The six mapping configurations are transient. Inside the MappingProvider factory
            // each one is resolved once, so the instances passed to RegisterMappingConfiguration
            // are created for that single call.
            services.AddTransient<CustomerConfiguration>();
            services.AddTransient<EmployeeConfiguration>();
            services.AddTransient<DriverConfiguration>();
            services.AddTransient<ProductConfiguration>();
            services.AddTransient<SupplierConfiguration>();
            services.AddTransient<VehicleConfiguration>();
            // The MappingProvider is built once on first use from the root provider.
            // Configurations are registered in a fixed order: customer, employee, driver, product,
            // supplier, vehicle. Every later consumer shares that one provider.
            services.AddSingleton<MappingProvider>((provider) =>
            {
                var mappingProvider = new MappingProvider();
                mappingProvider.RegisterMappingConfiguration(provider.GetRequiredService<CustomerConfiguration>());
                mappingProvider.RegisterMappingConfiguration(provider.GetRequiredService<EmployeeConfiguration>());
                mappingProvider.RegisterMappingConfiguration(provider.GetRequiredService<DriverConfiguration>());
                mappingProvider.RegisterMappingConfiguration(provider.GetRequiredService<ProductConfiguration>());
                mappingProvider.RegisterMappingConfiguration(provider.GetRequiredService<SupplierConfiguration>());
                mappingProvider.RegisterMappingConfiguration(provider.GetRequiredService<VehicleConfiguration>());
                return mappingProvider;
            });
            // Export and import services are transient, so each resolution gets a new instance.
            services.AddTransient<ExportService>();
            services.AddTransient<ImportService>();

            // VelopackService is registered as a singleton a second time. A single resolution uses
            // this later descriptor and yields one instance, but resolving
            // IEnumerable<VelopackService> produces one object per descriptor.
            services.AddSingleton<VelopackService>();
            // One API client and one hub client are shared application-wide. Any state they hold,
            // such as connection state, is seen by every consumer.
            services.AddSingleton<IApiClient, ApiClient>();

            services.AddSingleton<IApiHubClient, ApiHubClient>();
            // The entity event store is a singleton, so everything that resolves it shares the
            // same store.
            services.AddSingleton<IEntityEventStore, EntityEventStore>();

            // Settings, machine identity, workstation manager and license information each exist
            // once for the life of the provider.
            services.AddSingleton<SettingsManager>();
            services.AddSingleton<BackofficeMachineIdentityProvider>();
            services.AddSingleton<BackofficeWorkstationManager>();
            services.AddSingleton<Bralebex.Client.Licensing.LicenseInformationService>();

            // Reports go through one shared ReportManager. The auth service is transient, so each
            // consumer gets its own instance.
            services.AddSingleton<IReportManager, ReportManager>();
            services.AddTransient<IAuthService, ApiAuthService>();

            // Dashboard view models are transient, so each resolution starts with fresh state.
            services.AddTransient<OrderFulfillmentInquiryViewModel>();
            services.AddTransient<LowStockProductIndexVM>();
            services.AddTransient<StockCoverageIndexVM>();
            services.AddTransient<ValidityRiskIndexVM>();
            services.AddTransient<PendingCollectionsTransportVM>();
            services.AddTransient<ProductionRequirementsConsultVM>();
            services.AddTransient<EggCollectionOverviewVM>();
            services.AddTransient<IDashboardService, DashboardService>();
            services.AddTransient<ApiUserService>();
            services.AddTransient<VIESService>();
            // Dialogs, windows and their view models in this block are transient. Opening the same
            // window twice resolves two independent windows and view models.
            services.AddTransient<ConnectionLostDialog>();
            services.AddTransient<ConfigurationDialog>();
            services.AddTransient<ConfigurationViewModel>();
            services.AddTransient<BackofficeLoginWindow>();
            services.AddTransient<MainWindow>();
            services.AddTransient<MainWindowVM>();
            services.AddTransient<BackofficeLoginViewModel>();
            services.AddTransient<EntityIndexControl>();
            // SessionManager is a singleton, so session state is shared by every window and view
            // model that takes it.
            services.AddSingleton<SessionManager>();
            services.AddSingleton<DocumentPrintingService>();
            services.AddSingleton<HandlingUnitPrintingService>();
            services.AddSingleton<ProductPrintingService>();
            // The window factory is a single shared instance.
            services.AddSingleton<IWindowFactory, WindowFactory>();
            services.AddTransient<ProductionWindow>();
            services.AddTransient<ProductionVM>();
            services.AddTransient<IPrintingService, PrintingService>();
            // ProductionRunPreviewVM is added again further down with the same transient lifetime.
            // Single resolution behaves the same either way; IEnumerable resolution yields two
            // entries.
            services.AddTransient<ProductionRunPreviewVM>();
            // Registers a factory delegate rather than the dialog itself. Each call builds a new
            // ReprintDocumentDialog with new from the given view model. The container therefore
            // neither tracks nor disposes the dialog, and the dialog receives no other injected
            // dependencies.
            services.AddTransient<Func<ReprintDocumentViewModel, IReprintDocumentDialog>>(provider =>
            {
                return (documentDialogViewModel) =>
                {
                    var documentDialog = new ReprintDocumentDialog(documentDialogViewModel);
                    return documentDialog;
                };
            });
            // Same pattern for label reprinting: the caller supplies the view model, and each call
            // returns a new dialog built outside the container.
            services.AddTransient<Func<ReprintLabelsViewModel, IReprintLabelsDialog>>(provider =>
            {
                return (reprintLabelsViewModel) =>
                {
                    var reprintLabelsDialog = new ReprintLabelsDialog(reprintLabelsViewModel);
                    return reprintLabelsDialog;
                };
            });
            // Same pattern for searching open shippings: one new dialog per call, wrapping the
            // supplied view model.
            services.AddTransient<Func<SearchOpenShippingsDialogViewModel, ISearchOpenShippingsDialog>>(provider =>
            {
                return (viewModel) =>
                {
                    var dialog = new SearchOpenShippingsDialog(viewModel);
                    return dialog;
                };
            });
            

            // Every consumer of IDocumentSynchronizer receives the same DummyDocumentSynchronizer
            // instance.
            services.AddSingleton<IDocumentSynchronizer, DummyDocumentSynchronizer>();

            services.AddTransient<ApiHubService>();
            // ApiUserService is also registered above as its own concrete type. The two are
            // different service types, so resolving IUserService and ApiUserService gives separate
            // instances.
            services.AddTransient<IUserService, ApiUserService>();
            // IBackofficeConfigurationService is registered again below as a singleton. A single
            // resolution uses that later descriptor, so this transient one appears only when all
            // registrations are enumerated.
            services.AddTransient<IBackofficeConfigurationService, ApiBackofficeConfigurationService>();
            // The workstation service is a singleton, so one instance serves all windows.
            services.AddSingleton<IBackofficeWorkstationService, ApiBackofficeWorkstationService>();
            // Mapping a type to itself is equivalent to AddTransient<BarcodeProcessor>(): a new
            // processor is created on each resolution.
            services.AddTransient<BarcodeProcessor, BarcodeProcessor>();
            // A singleton keeps whatever it receives in its constructor for the life of the
            // provider. Any transient dependency it takes therefore stops being per-use and lives
            // as long as the singleton.
            services.AddSingleton<IBOMService, ApiBOMService>();
            services.AddTransient<ICarrierService, ApiCarrierService>();
            services.AddTransient<CarrierIndexVM>();
            services.AddTransient<CarrierIndexWindow>();
            services.AddTransient<IJalmeRelService, ApiJalmeRelService>();
            services.AddTransient<ICompanyService, ApiCompanyService>();
            // This later singleton descriptor is the one a single resolution of
            // IBackofficeConfigurationService returns, so all consumers share one instance.
            services.AddSingleton<IBackofficeConfigurationService, ApiBackofficeConfigurationService>();
            services.AddTransient<ICountryService, ApiCountryService>();
            services.AddTransient<ICustomerService, ApiCustomerService>();
            services.AddTransient<CustomerIndexVM>();
            services.AddTransient<CustomerIndexWindow>();
            services.AddTransient<CustomerDetailVM>();
            services.AddTransient<CustomerDetailWindow>();
            services.AddTransient<CustomerSearchVM>();
            services.AddTransient<CustomerSearchWindow>();
            services.AddTransient<IDocumentService, ApiDocumentService>();
            services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();
            services.AddTransient<IDocumentLineService, ApiDocumentLineService>();
            services.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();
            services.AddTransient<IDocumentTypeService, ApiDocumentTypeService>();
            services.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>();
            services.AddTransient<StockLevelIndexVM>();
            services.AddTransient<LotIndexVM>();
            services.AddTransient<TraceabilityVM>();
            services.AddTransient<DocumentGRIndexVM>();
            services.AddTransient<DocumentGRIndexWindow>();
            services.AddTransient<DocumentGRDetailVM>();
            services.AddTransient<DocumentGRDetailWindow>();
            services.AddTransient<DocumentGTIndexVM>();
            services.AddTransient<DocumentGTIndexWindow>();
            services.AddTransient<DocumentMSIndexVM>();
            services.AddTransient<DocumentMSIndexWindow>();
            services.AddTransient<DocumentRMIndexVM>();
            services.AddTransient<DocumentRMIndexWindow>();
            services.AddTransient<DocumentRFIndexVM>();
            services.AddTransient<DocumentRFIndexWindow>();
            services.AddTransient<DocumentRFDetailVM>();
            services.AddTransient<DocumentRFDetailWindow>();
            services.AddTransient<DocumentRFSearchVM>();
            services.AddTransient<DocumentRFSearchWindow>();
            services.AddTransient<DocumentECIndexVM>();
            services.AddTransient<DocumentECIndexWindow>();
            services.AddTransient<DocumentECSearchVM>();
            services.AddTransient<DocumentECSearchWindow>();
            services.AddTransient<DocumentDFIndexVM>();
            services.AddTransient<DocumentDFIndexWindow>();
            services.AddTransient<DocumentEXIndexVM>();
            services.AddTransient<DocumentEXIndexWindow>();
            services.AddTransient<DocumentEXDetailVM>();
            services.AddTransient<DocumentEXDetailWindow>();
            services.AddTransient<DocumentLPIndexVM>();
            services.AddTransient<DocumentLPIndexWindow>();
            services.AddTransient<DocumentOPIndexVM>();
            services.AddTransient<DocumentOPIndexWindow>();
            services.AddTransient<DocumentSIIndexVM>();
            services.AddTransient<DocumentSIIndexWindow>();
            services.AddTransient<DocumentSIDetailVM>();
            services.AddTransient<DocumentSIDetailWindow>();
            services.AddTransient<DocumentCEIndexVM>();
            services.AddTransient<DocumentCEIndexWindow>();
            services.AddTransient<DocumentCEDetailVM>();
            services.AddTransient<DocumentCEDetailWindow>();
            // The driver service is a singleton, unlike most entity services here, so all driver
            // windows share one instance.
            services.AddSingleton<IDriverService, ApiDriverService>();
            services.AddTransient<DriverIndexVM>();
            services.AddTransient<DriverIndexWindow>();
            services.AddTransient<DriverDetailVM>();
            services.AddTransient<DriverDetailWindow>();
            services.AddTransient<IEggDefectService, ApiEggDefectService>();
            services.AddTransient<IEggGraderProductionSystemMappingService, ApiEggGraderProductionSystemMappingService>();
            services.AddTransient<IEggGraderService, ApiEggGraderService>();
            services.AddTransient<EggGraderIndexVM>();
            services.AddTransient<EggGraderIndexWindow>();
            services.AddTransient<EggGraderDetailWindow>();
            services.AddTransient<IEggGraderProductService, ApiEggGraderProductService>();
            services.AddTransient<IEggGraderTypeService, ApiEggGraderTypeService>();
            services.AddTransient<IEggGradeService, ApiEggGradeService>();
            services.AddTransient<IEggProducerSiteService, ApiEggProducerSiteService>();
            services.AddTransient<EggProducerSiteIndexVM>();
            services.AddTransient<IEggProductionSystemService, ApiEggProductionSystemService>();
            services.AddTransient<EggSizeIndexVM>();
            services.AddTransient<IEggSizeService, ApiEggSizeService>();
            services.AddTransient<IEggOriginService, EggOriginService>();
            // The employee service is one shared instance across all employee windows.
            services.AddSingleton<IEmployeeService, ApiEmployeeService>();
            services.AddTransient<EmployeeIndexVM>();
            services.AddTransient<EmployeeIndexWindow>();
            services.AddTransient<EmployeeDetailVM>();
            services.AddTransient<EmployeeDetailWindow>();
            services.AddTransient<EmployeeSearchVM>();
            services.AddTransient<EmployeeSearchWindow>();
            // One GS1 encoder instance is shared by every consumer.
            services.AddSingleton<IGS1Encoder, WinGs1Enconder>();
            // The handling unit and handling unit type services are singletons; the view models
            // and windows next to them stay transient.
            services.AddSingleton<IHandlingUnitService, ApiHandlingUnitService>();
            services.AddSingleton<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();
            services.AddTransient<HandlingUnitTypeIndexVM>();
            services.AddTransient<HandlingUnitTypeIndexWindow>();
            services.AddTransient<HandlingUnitTypeDetailVM>();
            services.AddTransient<HandlingUnitTypeDetailWindow>();
            services.AddTransient<IInventoryService, ApiInventoryService>();
            services.AddSingleton<ILocationService, ApiLocationService>();
            services.AddTransient<LocationIndexVM>();
            services.AddTransient<LocationIndexWindow>();
            services.AddTransient<LocationDetailVM>();
            services.AddTransient<LocationDetailWindow>();
            services.AddTransient<LocationMultiselectVM>();
            services.AddTransient<ILocationTypeService, ApiLocationTypeService>();
            services.AddTransient<ILotService, ApiLotService>();
            services.AddTransient<ILotTypeService, ApiLotTypeService>();
            services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();
            services.AddTransient<IPackagingMaterialService, ApiPackagingMaterialService>();
            services.AddTransient<IPackagingMaterialTypeService, ApiPackagingMaterialTypeService>();
            services.AddTransient<IPackSpecService, ApiPackSpecService>();
            services.AddTransient<PackSpecIndexVM>();
            services.AddTransient<PackSpecIndexWindow>();
            // The product service and the two product mapping services below are singletons.
            // Product windows and view models are still created per resolution.
            services.AddSingleton<IProductService, ApiProductService>();
            services.AddTransient<ProductIndexVM>();
            services.AddTransient<ProductIndexWindow>();
            services.AddTransient<ProductDetailVM>();
            services.AddTransient<ProductDetailWindow>();
            services.AddTransient<ProductSearchVM>();
            services.AddTransient<ProductSearchWindow>();
            services.AddSingleton<IProductEggSizeMappingService, ApiProductEggSizeMappingService>();
            services.AddSingleton<IProductHandlingUnitTypeMappingService, ApiProductHandlingUnitTypeMappingService>();
            services.AddTransient<IProductTypeService, ApiProductTypeService>();
            services.AddTransient<IProductPackagingService, ApiProductPackagingService>();
            // ProductionReplenishmentService is registered only as its concrete type, so consumers
            // must ask for that class.
            services.AddTransient<ProductionReplenishmentService>();
            services.AddTransient<IProductionBatchService, ApiProductionBatchService>();
            services.AddTransient<IProductionRunService, ApiProductionRunService>();
            services.AddTransient<IProductionRunStatusService, ApiProductionRunStatusService>();
            services.AddTransient<IProductionRunSupplyStatusService, ApiProductionRunSupplyStatusService>();
            services.AddTransient<ProductionRunPreviewVM>();
            // Production state is held by one shared service instance for the whole application.
            services.AddSingleton<IProductionStateService, ApiProductionStateService>();
            services.AddTransient<IRoleService, ApiRoleService>();
            services.AddTransient<RoleIndexVM>();
            // IServiceCache is a single shared cache implementation for the life of the provider.
            services.AddSingleton<IServiceCache, MemoryServiceCache>();
            // Sequence counters and series are singletons, so every document window works through
            // the same two instances.
            services.AddSingleton<ISequenceCounterService, ApiSequenceCounterService>();
            services.AddSingleton<ISeriesService, ApiSeriesService>();
            services.AddTransient<SeriesIndexVM>();
            services.AddTransient<SeriesIndexWindow>();
            services.AddTransient<SeriesDetailVM>();
            services.AddTransient<SeriesDetailWindow>();
            // Both same-type registrations below are equivalent to registering the concrete class
            // alone, transient.
            services.AddTransient<StockMovementHelperService, StockMovementHelperService>();
            services.AddTransient<StockPrintingService, StockPrintingService>();
            services.AddTransient<IStockTrackingTypeService, ApiStockTrackingTypeService>();
            services.AddTransient<ISupplierService, ApiSupplierService>();
            services.AddTransient<SupplierIndexVM>();
            services.AddTransient<SupplierIndexWindow>();
            services.AddTransient<SupplierDetailVM>();
            services.AddTransient<SupplierDetailWindow>();
            services.AddTransient<SupplierSearchVM>();
            services.AddTransient<SupplierSearchWindow>();
            // The terminal printer service and terminal screen service are singletons; the other
            // terminal services are transient.
            services.AddSingleton<ITerminalPrinterService, ApiTerminalPrinterService>();
            services.AddTransient<ITerminalService, ApiTerminalService>();
            services.AddTransient<TerminalIndexVM>();
            services.AddTransient<TerminalIndexWindow>();
            services.AddTransient<TerminalDetailVM>();
            services.AddTransient<TerminalDetailWindow>();
            services.AddSingleton<ITerminalScreenService, ApiTerminalScreenService>();
            services.AddTransient<ITerminalTemplateService, ApiTerminalTemplateService>();
            services.AddTransient<TerminalTemplateIndexVM>();
            services.AddTransient<TerminalTemplateIndexWindow>();
            services.AddTransient<TerminalTemplateDetailVM>();
            services.AddTransient<TerminalTemplateDetailWindow>();
            // Registered only as the concrete type, so it can be resolved only by that exact
            // class, never through an interface.
            services.AddSingleton<ApiTerminalTemplateScreenService>();
            services.AddTransient<ITerminalStateService, ApiTerminalStateService>();
            services.AddTransient<ITerminalTypeService, ApiTerminalTypeService>();
            services.AddTransient<ITradeLotService, ApiTradeLotService>();
            services.AddTransient<IUOMService, ApiUOMService>();
            services.AddTransient<GlobalUomIndexVM>();
            services.AddTransient<GlobalUomIndexWindow>();
            services.AddTransient<ProductUomIndexVM>();
            services.AddTransient<ProductUomIndexWindow>();
            // The UOM category service is likewise available only as its concrete type, as a
            // single shared instance.
            services.AddSingleton<ApiUOMCategoryService>();
            services.AddTransient<UserIndexWindow>();
            services.AddTransient<UserIndexVM>();
            services.AddTransient<UserDetailWindow>();
            services.AddTransient<UserDetailVM>();
            services.AddTransient<UserSearchWindow>();
            services.AddTransient<UserSearchVM>();
            // The vehicle service is a singleton; its index, detail and search windows and view
            // models are transient.
            services.AddSingleton<IVehicleService, ApiVehicleService>();
            services.AddTransient<VehicleIndexVM>();
            services.AddTransient<VehicleIndexWindow>();
            services.AddTransient<VehicleDetailVM>();
            services.AddTransient<VehicleDetailWindow>();
            services.AddTransient<VehicleSearchVM>();
            services.AddTransient<VehicleSearchWindow>();
            // Report file access is transient. Reports themselves are managed through the shared
            // ReportManager registered earlier.
            services.AddTransient<IReportFileService, ApiReportFileService>();
            services.AddTransient<ReportTypeService>();
            services.AddTransient<ReportIndexWindow>();
            services.AddTransient<ReportIndexVM>();
            // The report name dialog is transient, so each request returns a new dialog.
            services.AddTransient<ReportNameDialog>();
        }
    }
}
