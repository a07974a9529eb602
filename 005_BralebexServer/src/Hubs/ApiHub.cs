/*
 * Exposes a SignalR hub that terminals and other clients call for licensing, cache,
 * release-update, authentication, address and carrier operations, most of which pass straight
 * through to injected services. Terminals identify themselves with a TerminalId query value on
 * connect; the hub records terminal-to-connection pairs in a shared map, tells the other clients
 * about arrivals and departures, and reports the connected terminal ids on request. Server updates
 * take two calls: a client first checks that every application type has the same latest package
 * version, then asks the hub to apply that version. Applying copies the package, hands it to
 * Velopack and stops the host so the updater can restart it.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Dtos;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Licensing;
using Bralebex.Core.Services;
using Bralebex.Core.ValueObjects;
using Bralebex.Reporting.Interfaces;
using Bralebex.Server.Interfaces;
using Bralebex.Server.Licensing;
using Bralebex.Server.Services;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Hosting;
using Velopack;

namespace Bralebex.Server.Hubs;

public partial class ApiHub(
    ILogger<ApiHub> logger, IHostApplicationLifetime hostApplicationLifetime, BralebexLicenseService licenseService,
    IAddressService addressService, IAppHelperService appHelperService, IAuthService authService,
    IBOMService bomService, ICarrierService carrierService, IJalmeRelService jalmeRelService,
    ICompanyService companyService, IBackofficeConfigurationService backofficeConfigurationService,
    IBackofficeWorkstationService backofficeWorkstationService, ICountryService countryService,
    ICustomerService customerService, IDiagnosticsService diagnosticsService, IDocumentService documentService, IDocumentLeaseStore documentLeaseStore,
    IDocumentLineService documentLineService, IDocumentLineAllocationService documentLineAllocationService,
    IDocumentStatusService documentStatusService, IDocumentTypeService documentTypeService,
    IDocumentTypeDocumentStatusMappingService documentTypeDocumentStatusMappingService, IDriverService driverService,
    EFCoreSecondLevelCacheInterceptor.IEFCacheServiceProvider efCacheServiceProvider, IEggDefectService eggDefectService,
    IEggGraderProductionSystemMappingService eggGraderProductionSystemMappingService, IEggGraderService eggGraderService,
    IEggGraderProductService eggGraderProductService, IEggGraderTypeService eggGraderTypeService, IEggGradeService eggGradeService,
    IEggProducerSiteService eggProducerSiteService, IEggProductionSystemService eggProductionSystemService,
    IEggSizeService eggSizeService, IEmployeeService employeeService, IHandlingUnitTypeService handlingUnitTypeService,
    IHandlingUnitService handlingUnitService, IInventoryService inventoryService,
    ILocationService locationService, ILocationTypeService locationTypeService, ILotService lotService,
    ILotTypeService lotTypeService, IOfflineShipmentService offlineShipmentService,
    IPackagingMaterialService packagingMaterialService, IPackagingMaterialTypeService packagingMaterialTypeService,
    IPackSpecLevelService packSpecLevelService, IPackSpecMaterialService packSpecMaterialService,
    IPackSpecProductService packSpecProductService, IPackSpecService packSpecService,
    IProductHandlingUnitTypeMappingService productHandlingUnitTypeMappingService,
    IProductPackagingService productPackagingService, IProductTypeService productTypeService,
    IProductionBatchService productionBatchService, IProductionRunService productionRunService,
    IProductionRunStatusService productionRunStatusService, IProductionRunSupplyStatusService productionRunSupplyStatusService,
    IProductionStateService productionStateService, IProductEggSizeMappingService ProductEggSizeMappingService, IProductService productService,
    IRoleService roleService, ISequenceCounterService sequenceCounterService, ISeriesService seriesService,
    IStockTrackingTypeService stockTrackingTypeService, ISupplierService supplierService, ITerminalLogWriter terminalLogWriter, ITerminalService terminalService,
    ITerminalTypeService terminalTypeService, ITerminalScreenService terminalScreenService, ITerminalStateService terminalStateService,
    ITerminalTemplateService terminalTemplateService, ITerminalTemplateScreenService terminalTemplateScreenService,
    ITerminalPrinterService terminalPrinterService, ITradeLotService tradeLotService, IUOMService uomService,
    IUOMCategoryService uomCategoryService, IUserService userService, IVehicleService vehicleService,
    VelopackService velopackService, IReportFileService reportFileService) : Hub<IApiHubClient>, IApiHub
{
    // Each field holds the same instance as its constructor parameter; the methods below read the
    // parameters directly, for example carrierService rather than _carrierService.
    private readonly IBOMService _bomService = bomService;
    private readonly ICarrierService _carrierService = carrierService;
    private readonly IJalmeRelService _jalmeRelService = jalmeRelService;
    private readonly ICompanyService _companyService = companyService;
    private readonly IBackofficeConfigurationService _backofficeConfigurationService = backofficeConfigurationService;
    private readonly IBackofficeWorkstationService _backofficeWorkstationService = backofficeWorkstationService;
    private readonly ICountryService _countryService = countryService;
    private readonly ICustomerService _customerService = customerService;
    private readonly IDiagnosticsService _diagnosticsService = diagnosticsService;
    private readonly IDocumentService _documentService = documentService;
    private readonly IDocumentLeaseStore _documentLeaseStore = documentLeaseStore;
    private readonly IDocumentLineService _documentLineService = documentLineService;
    private readonly IDocumentLineAllocationService _documentLineAllocationService = documentLineAllocationService;
    private readonly IDocumentStatusService _documentStatusService = documentStatusService;
    private readonly IDocumentTypeService _documentTypeService = documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService = documentTypeDocumentStatusMappingService;
    private readonly IDriverService _driverService = driverService;
    private readonly IEggDefectService _eggDefectService = eggDefectService;
    private readonly IEggGraderProductionSystemMappingService _eggGraderProductionSystemMappingService = eggGraderProductionSystemMappingService;
    private readonly IEggGraderService _eggGraderService = eggGraderService;
    private readonly IEggGraderProductService _eggGraderProductService = eggGraderProductService;
    private readonly IEggGraderTypeService _eggGraderTypeService = eggGraderTypeService;
    private readonly IEggGradeService _eggGradeService = eggGradeService;
    private readonly IEggProducerSiteService _eggProducerSiteService = eggProducerSiteService;
    private readonly IEggProductionSystemService _eggProductionSystemService = eggProductionSystemService;
    private readonly IEggSizeService _eggSizeService = eggSizeService;
    private readonly IEmployeeService _employeeService = employeeService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService = handlingUnitTypeService;
    private readonly IHandlingUnitService _handlingUnitService = handlingUnitService;
    private readonly IInventoryService _inventoryService = inventoryService;
    private readonly ILocationService _locationService = locationService;
    private readonly ILocationTypeService _locationTypeService = locationTypeService;
    private readonly ILotService _lotService = lotService;
    private readonly ILotTypeService _lotTypeService = lotTypeService;
    private readonly IOfflineShipmentService _offlineShipmentService = offlineShipmentService;
    private readonly IPackagingMaterialService _packagingMaterialService = packagingMaterialService;
    private readonly IPackagingMaterialTypeService _packagingMaterialTypeService = packagingMaterialTypeService;
    private readonly IPackSpecLevelService _packSpecLevelService = packSpecLevelService;
    private readonly IPackSpecMaterialService _packSpecMaterialService = packSpecMaterialService;
    private readonly IPackSpecProductService _packSpecProductService = packSpecProductService;
    private readonly IPackSpecService _packSpecService = packSpecService;
    private readonly IProductHandlingUnitTypeMappingService _productHandlingUnitTypeMappingService = productHandlingUnitTypeMappingService;
    private readonly IProductPackagingService _productPackagingService = productPackagingService;
    private readonly IProductTypeService _productTypeService = productTypeService;
    private readonly IProductionBatchService _productionBatchService = productionBatchService;
    private readonly IProductionRunService _productionRunService = productionRunService;
    private readonly IProductionRunStatusService _productionRunStatusService = productionRunStatusService;
    private readonly IProductionRunSupplyStatusService _productionRunSupplyStatusService = productionRunSupplyStatusService;
    private readonly IProductionStateService _productionStateService = productionStateService;
    private readonly IProductEggSizeMappingService _ProductEggSizeMappingService = ProductEggSizeMappingService;
    private readonly IProductService _productService = productService;
    private readonly IRoleService _roleService = roleService;
    private readonly ISequenceCounterService _sequenceCounterService = sequenceCounterService;
    private readonly ISeriesService _seriesService = seriesService;
    private readonly IStockTrackingTypeService _stockTrackingTypeService = stockTrackingTypeService;
    private readonly ISupplierService _supplierService = supplierService;
    private readonly ITerminalLogWriter _terminalLogWriter = terminalLogWriter;
    private readonly ITerminalService _terminalService = terminalService;
    private readonly ITerminalTypeService _terminalTypeService = terminalTypeService;
    private readonly ITerminalScreenService _terminalScreenService = terminalScreenService;
    private readonly ITerminalStateService _terminalStateService = terminalStateService;
    private readonly ITerminalTemplateService _terminalTemplateService = terminalTemplateService;
    private readonly ITerminalTemplateScreenService _terminalTemplateScreenService = terminalTemplateScreenService;
    private readonly ITerminalPrinterService _terminalPrinterService = terminalPrinterService;
    private readonly ITradeLotService _tradeLotService = tradeLotService;
    private readonly IUOMService _uomService = uomService;
    private readonly IUOMCategoryService _uomCategoryService = uomCategoryService;
    private readonly IUserService _userService = userService;
    private readonly IVehicleService _vehicleService = vehicleService;
    private readonly IReportFileService _reportFileService = reportFileService;

    // Registers a connecting terminal and announces it; connections that carry no terminal id
    // finish as plain clients with no map entry and no notice.
    public override async Task OnConnectedAsync()
    {
        await base.OnConnectedAsync();

        // A connection without an HTTP context is accepted but never tracked, since the terminal
        // id can only come from the request query.
        var httpContext = Context.GetHttpContext();
        if (httpContext == null)
            return;

        var terminalIdString = httpContext.Request.Query["TerminalId"].ToString();

        // An empty or whitespace TerminalId, or a missing one (which gives an empty string), marks
        // an ordinary client, so nothing is recorded.
        if (string.IsNullOrWhiteSpace(terminalIdString))
        {
            return;
        }

        // The Guid constructor throws FormatException on a malformed value such as "abc", which
        // ends this handler before the terminal is mapped or announced.
        Guid terminalId = new(terminalIdString);

        // Both this write and the AddOrUpdate below leave the terminal mapped to the current
        // connection id, so a terminal that reconnects replaces its older connection id rather
        // than gaining a second entry.
        _terminalConnections[terminalId] = Context.ConnectionId;

        _terminalConnections.AddOrUpdate(terminalId,
            Context.ConnectionId,
            (key, oldValue) =>
            {
                return Context.ConnectionId;
            }
            );

        // The terminal stays mapped even when no terminal record is found; only the notice to
        // other clients depends on the lookup.
        var terminal = await terminalService.FindByIdAsync(terminalId);
        // Others sends to every connection except this one; the task is discarded, so the handler
        // does not wait for delivery.
        if (terminal != null)
            _ = Clients.Others.Terminal_Connected(terminal);

    }
    // Removes every terminal whose mapped connection is the one closing and tells the other
    // clients about each removed terminal that still has a record.
    public override async Task OnDisconnectedAsync(Exception? exception)
    {
        await base.OnDisconnectedAsync(exception);

        // Despite its name, this list collects terminal ids, the map keys, whose value equals the
        // closing connection id.
        var connectionIds = new List<Guid>();
        // Matching on the value means a terminal that already reconnected under a new connection
        // id keeps its entry when the old connection closes later.
        foreach (var item in _terminalConnections)
            if (item.Value == Context.ConnectionId)
                connectionIds.Add(item.Key);

        foreach (var terminalId in connectionIds)
        {
            // TryRemove does nothing if another disconnect already removed the key, so the loop
            // still goes on to look up and announce that terminal.
            _terminalConnections.TryRemove(terminalId, out _);

            var terminal = await terminalService.FindByIdAsync(terminalId);
            if (terminal != null)
                _ = Clients.Others.Terminal_Disconnected(terminal);
        }
    }

    // Returns the license service's current value at once, wrapped in a finished task; no file or
    // store is read here.
    public Task<LicenseInformation> Licensing_GetLicenseInformationAsync()
    {
        return Task.FromResult(licenseService.CurrentLicenseInformation);
    }

    // Hands the certificate text to the license service and returns whatever information that
    // service reports after installing it.
    public Task<LicenseInformation> Licensing_InstallLicenseFileAsync(string certificate)
    {
        return licenseService.InstallLicenseFileAsync(certificate);
    }

    // Drops every entry from the EF Core second-level cache, so later queries read fresh data from
    // the database.
    public Task Cache_ClearServerCacheAsync()
    {
        efCacheServiceProvider.ClearAllCachedEntries();
        return Task.CompletedTask;
    }

    // Returns the instance id held by the app helper service, wrapped in a finished task.
    public Task<Guid> Release_GetInstanceIdAsync()
    {
        return Task.FromResult(appHelperService.InstanceId);
    }
    // Reports the running server version as its full string, while the update check below builds a
    // version with empty release labels.
    public Task<SemanticVersionDto> Release_GetServerVersionAsync()
    {
        var version = appHelperService.RuntimeVersion;

        SemanticVersionDto semanticVersionDto = new()
        {
            Version = version.ToFullString()
        };
        return Task.FromResult(semanticVersionDto);
    }

    // Returns a version only when every ApplicationType value has a latest package and all of
    // those packages share one version; otherwise it returns null.
    public async Task<SemanticVersionDto?> Release_CheckForServerUpdatesAsync()
    {
        SemanticVersion? result = null;

        // One missing package or one differing version returns null at once, so a partial release
        // such as server 2.1.0 with a terminal still at 2.0.9 is never offered.
        foreach (var applicationType in Enum.GetValues<ApplicationType>())
        {
            var asset = await velopackService.GetLatestUpdatePackage(applicationType);
            if (asset == null)
                return null;

            // The first package sets the reference version, and each later package must equal it
            // exactly.
            if (result == null)
                result = asset.Version;
            else if (result != asset.Version)
                return null;

        }

        // Builds a version from major, minor and patch with empty labels, so an agreed 2.1.0-beta
        // is reported as 2.1.0.
        var semanticVersion = new SemanticVersion(result!.Major, result.Minor, result.Patch, "", "");
        return new SemanticVersionDto() { Version = semanticVersion.ToFullString() };
    }

    // Starts the update and returns true only after the requested version matches the latest
    // server package and the file is copied; the update itself runs afterwards in the background.
    public async Task<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto semanticVersionDto)
    {
        // A version string that cannot be parsed throws a general Exception to the caller instead
        // of returning false.
        if (!SemanticVersion.TryParse(semanticVersionDto.Version, out var semanticVersion))
            throw new Exception("Não foi possivel deserializar a versao");

        // Only the Server package is looked up here, even though the check method compares every
        // application type.
        var asset = await velopackService.GetLatestUpdatePackage(ApplicationType.Server);

        if (asset == null)
        {
            if (logger.IsEnabled(LogLevel.Debug))
                logger.LogDebug("ApplyServerUpdateAsync ({semanticVersion}) - asset is null", semanticVersion);
            return false;
        }

        // A mismatch returns false and nothing is copied; for example, a request for 2.1.0 when
        // the latest server package is 2.1.1 fails here.
        if (asset.Version != semanticVersion)
        {
            if (logger.IsEnabled(LogLevel.Debug))
                logger.LogDebug("ApplyServerUpdateAsync ({semanticVersion}) - version mismatch: {assetVersion}", semanticVersion, asset.Version);
            return false;
        }

        // The package is read from the Server folder under the updates directory and written under
        // packages in the permanent directory, keeping the asset's file name.
        var sourceFileName = Path.Join(appHelperService.UpdatesDirectory, ApplicationType.Server.ToString(), asset.FileName);
        var destinationFileName = Path.Join(appHelperService.PermanentDirectory, "packages", asset.FileName);

        // overwrite: true replaces a package file of the same name left by an earlier attempt
        // instead of throwing.
        File.Copy(sourceFileName, destinationFileName, overwrite: true);

        // The update manager is given the full path of the bare asset file name, which
        // Path.GetFullPath resolves against the process's current directory.
        var updateManager = new UpdateManager(Path.GetFullPath(asset.FileName));
        // The task is discarded so this call can return true at once; failures inside the
        // background step are only logged.
        _ = ApplyServerUpdateAndStopAsync(updateManager, asset);
        return true;
    }

    // Waits briefly, then hands the update to Velopack and stops the host; any exception is logged
    // and the server keeps running.
    private async Task ApplyServerUpdateAndStopAsync(UpdateManager updateManager, VelopackAsset asset)
    {
        try
        {
            // The half-second pause lets the hub call that started the update finish before the
            // shutdown begins.
            await Task.Delay(500).ConfigureAwait(false);

            // Velopack's updater waits for this process to exit, then applies the package silently
            // and restarts the application with no extra arguments.
            updateManager.WaitExitThenApplyUpdates(asset, silent: true, restart: true, restartArgs: null);
            // Stopping the host is what lets the process exit, so the waiting updater can go
            // ahead.
            hostApplicationLifetime.StopApplication();
        }
        catch (Exception ex) 
        {
            // An exception at any step is logged with the target version and is not rethrown.
            logger.LogError(ex, "Failed to apply server update {Version}", asset.Version);
        }
    }

    // Returns a new list copied from the map's keys, so later connects and disconnects do not
    // change what the caller received.
    public Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync()
    {
        return Task.FromResult(_terminalConnections.Keys.ToList());
    }

    // Passes the credentials to the auth service and returns its result unchanged.
    public async Task<AuthLoginResult> Auth_Login(string username, string password)
    {
        var result = await authService.Login(username, password);

        return result;
    }

    // Same as Auth_Login, but the auth service checks a PIN code alone.
    public async Task<AuthLoginResult> Auth_LoginWithPinCode(string pinCode)
    {
        var result = await authService.LoginWithPinCode(pinCode);

        return result;
    }
    // Returns all addresses from the address service; includes and includeDeleted pass through
    // unchanged.
    public async Task<List<Address>> Address_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await addressService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    // Each Carrier lookup below forwards its arguments to the carrier service and returns null
    // when that service finds no match.
    public async Task<Carrier?> Carrier_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await carrierService.FindByIdAsync(id, includes);
        return result;
    }

    public async Task<Carrier?> Carrier_FindByCodeAsync(string code, string[]? includes = null)
    {
        var result = await carrierService.FindByCodeAsync(code, includes);
        return result;
    }

    public async Task<Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, string[]? includes = null)
    {
        var result = await carrierService.FindByVatNumberAsync(vatNumber, includes);
        return result;
    }

    // Search text, filter, includes and the deleted flag are all passed to the carrier service,
    // which applies them.
    public async Task<List<Carrier>> Carrier_GetAllAsync(string? search = null, CarrierFilter? filter = null,
            string[]? includes = null, bool includeDeleted = false)
    {
        var result = await carrierService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    // Paging and filtering are left to the carrier service; the hub only turns the client's
    // serializable sort rules into typed ones.
    public async Task<PaginatedResult<Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        CarrierFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Each serializable criterion becomes an order criterion for Carrier; a null list stays
        // null, so the service gets no sort rules.
        var orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();
        var result = await carrierService.GetPaginatedAsync(pageNumber, pageSize, search,
            filter, orderCriterion, includes);
        return result;
    }

    // Applies the same sort conversion and returns the first carrier in that order, or null.
    public async Task<Carrier?> Carrier_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();
        var result = await carrierService.GetFirstAsync(orderCriterion, includes);
        return result;
    }

    // Mirrors Carrier_GetFirstAsync but returns the last carrier in the converted order.
    public async Task<Carrier?> Carrier_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();
        var result = await carrierService.GetLastAsync(orderCriterion, includes);
        return result;
    }
}
