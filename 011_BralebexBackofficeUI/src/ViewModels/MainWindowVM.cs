/*
 * Drives the backoffice main window: it builds a status line from the logged-in user and company,
 * opens each tool window at most once, handles license notices and server cache and update
 * actions, and arranges the other open windows. Each method marked with RelayCommand gets a
 * generated command property that the view binds to. The public Window field should be assigned
 * before any command runs, because it becomes the Owner of every child window and is the one
 * window left out of the cascade, maximize and close-all commands. Two private fields carry
 * license state between calls: one blocks a second license dialog, the other stops the same
 * automatic notice from repeating.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Licensing;
using Bralebex.Client.Managers;
using Bralebex.Client.Services;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Licensing;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class MainWindowVM : ObservableObject
{
    /// <summary>
    /// Key of the license state last shown while an automatic notice was warranted; null means
    /// nothing is remembered, so the next automatic check shows the dialog if one is due.
    /// </summary>
    private string? _lastAutomaticLicenseNoticeKey;
    /// <summary>
    /// True only while the license dialog is open, from just before it is created until ShowDialog
    /// returns or throws.
    /// </summary>
    private bool _isShowingLicenseInformation;

    /// <summary>
    /// Owner for child windows and the window excluded from the bulk window commands; if it is left
    /// null, child windows open with no owner and the bulk commands also act on the main window.
    /// </summary>
    public Window Window;

    /// <summary>
    /// Filled once by InitializeAsync; the generated property raises change notification for the
    /// binding.
    /// </summary>
    [ObservableProperty()]
    private string _versionString = string.Empty;

    [ObservableProperty()]
    private TabItem _selectedTab;

    /// <summary>
    /// Set only by InitializeAsync and never reset to false in this class.
    /// </summary>
    [ObservableProperty()]
    private bool _isSuperUser = false;

    public ObservableCollection<TabItem> Tabs { get; set; } =
        [];

    /// <summary>
    /// Raised by ExitClick; the subscriber decides how to close, and nothing happens when there is
    /// no subscriber.
    /// </summary>
    public event Action RequestClose;

    private readonly IApiClient _apiClient;
    private readonly IAppHelperService _appHelperService;
    private readonly ILogger _logger;
    private readonly ICompanyService _companyService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly LicenseInformationService _licenseInformationService;
    private readonly ApiReleaseService _releaseService;
    private readonly SessionManager _sessionManager;
    private readonly IUserService _userService;

    /// <summary>
    /// Only stores the injected services; no data is loaded until InitializeAsync is awaited.
    /// </summary>
    public MainWindowVM(
        IApiClient apiClient,
        IAppHelperService appHelperService,
        ICompanyService companyService,
        ILogger<MainWindow> logger,
        IMessageDialogService messageDialogService,
        LicenseInformationService licenseInformationService,
        ApiReleaseService releaseService,
        SessionManager sessionManager,
        IUserService userService)
    {
        _apiClient = apiClient;
        _releaseService = releaseService;
        _appHelperService = appHelperService;
        _companyService = companyService;
        _sessionManager = sessionManager;
        _userService = userService;
        _logger = logger;
        _messageDialogService = messageDialogService;
        _licenseInformationService = licenseInformationService;
    }

    /// <summary>
    /// Needs a session with a user id, and throws when it is missing or the user cannot be found;
    /// only after both checks does it read the company and compose VersionString from the runtime
    /// version, user name and company name.
    /// </summary>
    public async Task InitializeAsync()
    {
        if (_sessionManager.UserId is null)
            throw new Exception("User is not logged in. Cannot initialize MainWindow.");

        var user = await _userService.FindByIdAsync(_sessionManager.UserId!.Value)
            ?? throw new Exception("User not found. Cannot initialize MainWindow.");

        // Plain string equality is ordinal and case-sensitive, so only the exact username "sa"
        // grants IsSuperUser.
        if (user.Username == "sa")
            IsSuperUser = true;

        var company = await _companyService.GetAsync();

        VersionString = $"Bralebex v{_appHelperService.RuntimeVersion}    |    Utilizador: {user.Name}    |    Empresa: {company.Name}";
    }

    #region ShowSingletonWindow

    /// <summary>
    /// Looks for an open window assignable to T; with none, it creates one through the
    /// parameterless constructor, owned by the main window, and shows it modelessly; otherwise it
    /// reuses the first match, so repeated commands bring up one instance instead of opening more.
    /// </summary>
    void ShowSingletonWindow<T>() where T : Window, new()
    {
        T window = Application.Current.Windows
            .OfType<T>()
            .FirstOrDefault();

        if (window is null)
        {
            window = new T { Owner = this.Window };
            window.Show();
            return;
        }

        // Only a minimized window is restored before activation; a maximized one keeps its state.
        if (window.WindowState == WindowState.Minimized)
            window.WindowState = WindowState.Normal;

        window.Activate();
    }

    /// <summary>
    /// Same lookup as the parameterless overload, for windows whose constructor needs arguments;
    /// the factory runs only when no instance is open, and Owner is set after it returns.
    /// </summary>
    void ShowSingletonWindow<T>(Func<T> windowFactory) where T : Window
    {
        var window = Application.Current.Windows
            .OfType<T>()
            .FirstOrDefault();

        if (window is null)
        {
            window = windowFactory();
            window.Owner = this.Window;
            window.Show();
            return;
        }

        if (window.WindowState == WindowState.Minimized)
            window.WindowState = WindowState.Normal;

        window.Activate();
    }

    #endregion

    #region Fulfillment

    [RelayCommand()]
    public void ShowOrderFulfillmentInquiry() => ShowSingletonWindow<OrderFulfillmentInquiryWindow>();

    [RelayCommand()]
    public void ShowValidityRiskIndex() => ShowSingletonWindow<ValidityRiskIndexWindow>();

    [RelayCommand()]
    public void ShowLowStockProductIndex() => ShowSingletonWindow<LowStockProductIndexWindow>();

    [RelayCommand()]
    public void ShowStockCoverageIndex() => ShowSingletonWindow<StockCoverageIndexWindow>();

    #endregion

    #region Poultry

    [RelayCommand()]
    public void ShowPendingCollectionsTransport() => ShowSingletonWindow<PendingCollectionsTransportWindow>();

    [RelayCommand()]
    public void ShowProductionRequirementsConsult() => ShowSingletonWindow<ProductionRequirementsConsultWindow>();

    [RelayCommand()]
    public void ShowEggCollectionOverview() => ShowSingletonWindow<EggCollectionOverviewWindow>();

    [RelayCommand()]
    public void ShowProductionMassBalanceReconciliation22() => ShowSingletonWindow<ProductionMassBalanceReconciliation22Window>();

    [RelayCommand()]
    public void ShowProduction() => ShowSingletonWindow<ProductionWindow>();

    #endregion

    #region File Tab

    /// <summary>
    /// Closing is left to whoever handles RequestClose.
    /// </summary>
    [RelayCommand()]
    public void ExitClick() => RequestClose?.Invoke();

    #endregion

    #region Search Tab

    [RelayCommand()]
    public void ShowStockLevels() => ShowSingletonWindow<StockLevelIndexWindow>();

    [RelayCommand()]
    public void ShowLotIndex() => ShowSingletonWindow<LotIndexWindow>();

    [RelayCommand()]
    public void ShowTraceability() => ShowSingletonWindow<TraceabilityWindow>();
    
    #endregion

    #region Management Tab

    #region Users and Roles

    [RelayCommand()]
    public void ShowUsers() => ShowSingletonWindow<UserIndexWindow>();

    [RelayCommand()]
    public void ShowRoles() => ShowSingletonWindow<RoleIndexWindow>();

    #endregion

    [RelayCommand()]
    public void ShowPrintTemplateManagement() => ShowSingletonWindow<ReportIndexWindow>();

    [RelayCommand()]
    public void ShowPrintTemplateMapping() => ShowSingletonWindow<PrintTemplateMappingWindow>();

    #region Third Parties

    [RelayCommand()]
    public void ShowEmployees() => ShowSingletonWindow<EmployeeIndexWindow>();

    [RelayCommand()]
    public void ShowCarriers() => ShowSingletonWindow<CarrierIndexWindow>();

    [RelayCommand()]
    public void ShowCustomers() => ShowSingletonWindow<CustomerIndexWindow>();

    [RelayCommand()]
    public void ShowSuppliers() => ShowSingletonWindow<SupplierIndexWindow>();

    [RelayCommand()]
    public void ShowDrivers() => ShowSingletonWindow<DriverIndexWindow>();

    [RelayCommand()]
    public void ShowVehicles() => ShowSingletonWindow<VehicleIndexWindow>();

    [RelayCommand()]
    public void ShowLocations() => ShowSingletonWindow<LocationIndexWindow>();

    #endregion

    #region Article

    [RelayCommand()]
    public void ShowGlobalUoms() => ShowSingletonWindow<GlobalUomIndexWindow>();

    [RelayCommand()]
    public void ShowProductUoms() => ShowSingletonWindow<ProductUomIndexWindow>();

    [RelayCommand()]
    public void ShowHandlingUnitTypes() => ShowSingletonWindow<HandlingUnitTypeIndexWindow>();

    [RelayCommand()]
    public void ShowProducts() => ShowSingletonWindow<ProductIndexWindow>();

    #endregion

    #region Terminal

    [RelayCommand()]
    public void ShowTerminals() => ShowSingletonWindow<TerminalIndexWindow>();

    [RelayCommand()]
    public void ShowPackSpecs() => ShowSingletonWindow<PackSpecIndexWindow>();

    [RelayCommand()]
    public void ShowTerminalTemplates() => ShowSingletonWindow<TerminalTemplateIndexWindow>();

    #endregion

    [RelayCommand()]
    public void ShowSeries() => ShowSingletonWindow<SeriesIndexWindow>();

    #region Backoffice Configuration

    [RelayCommand()]
    public void ShowBackofficeConfiguration() => ShowSingletonWindow<BackofficeConfigurationWindow>();

    [RelayCommand()]
    public void ShowWorkstationConfiguration() => ShowSingletonWindow<WorkstationConfigurationWindow>();

    [RelayCommand()]
    public void ShowCompany() => ShowSingletonWindow<CompanyDetailWindow>();

    #endregion

    #endregion

    [RelayCommand()]
    public void ShowEggGraders() => ShowSingletonWindow<EggGraderIndexWindow>();

    [RelayCommand()]
    public void ShowEggSizes() => ShowSingletonWindow<EggSizeIndexWindow>();

    [RelayCommand()]
    public void ShowEggProductionSites() => ShowSingletonWindow<EggProducerSiteIndexWindow>();

    #region Documents

    [RelayCommand()]
    public void ShowDocumentGR() => ShowSingletonWindow<DocumentGRIndexWindow>();

    [RelayCommand()]
    public static void ShowDocumentAS() { }

    [RelayCommand()]
    public void ShowDocumentGT() => ShowSingletonWindow<DocumentGTIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentMS() => ShowSingletonWindow<DocumentMSIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentRM() => ShowSingletonWindow<DocumentRMIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentRF() => ShowSingletonWindow<DocumentRFIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentEC() => ShowSingletonWindow<DocumentECIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentDF() => ShowSingletonWindow<DocumentDFIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentEX() => ShowSingletonWindow<DocumentEXIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentOP() => ShowSingletonWindow<DocumentOPIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentLP() => ShowSingletonWindow<DocumentLPIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentRP() => ShowSingletonWindow<DocumentRPIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentSI() => ShowSingletonWindow<DocumentSIIndexWindow>();

    [RelayCommand()]
    public void ShowDocumentCE() => ShowSingletonWindow<DocumentCEIndexWindow>();

    /// <summary>
    /// RelayCommand also generates a command for this private method, so the view can bind to it
    /// like the public ones.
    /// </summary>
    [RelayCommand()]
    private void ShowJalmeRelPackagingPrintSettings() => ShowSingletonWindow<JalmeRelPackagingPrintSettingsWindow>();

    /// <summary>
    /// Manual path: shows the dialog whenever none is already open, even if the state was shown
    /// before, and tells the user when the license cannot be read.
    /// </summary>
    [RelayCommand()]
    public async Task ShowLicenseInformation()
    {
        await ShowLicenseInformationCoreAsync(automatic: false);
    }

    /// <summary>
    /// Automatic path: shows the dialog only when the license calls for a notice not yet shown, and
    /// fails silently apart from the log entry.
    /// </summary>
    public async Task ShowLicenseInformationIfNeededAsync()
    {
        await ShowLicenseInformationCoreAsync(automatic: true);
    }

    /// <summary>
    /// Shared flow for both paths: read the license, decide whether to show, open the modal dialog
    /// under the guard flag, then record which state was shown; the outer catch covers reading,
    /// deciding and showing.
    /// </summary>
    private async Task ShowLicenseInformationCoreAsync(bool automatic)
    {
        // ShowDialog runs a nested message loop, so another trigger during it could otherwise open
        // a second dialog.
        if (_isShowingLicenseInformation)
        {
            return;
        }

        try
        {
            var licenseInfo = await _licenseInformationService.GetAsync();
            var licenseVm = new LicenseInformationVM(licenseInfo);

            var noticeKey = GetLicenseNoticeKey(licenseInfo);

            if (automatic)
            {
                // Clearing the key here means a state that goes away and later comes back is shown
                // again.
                if (!licenseVm.ShouldShowAutomatically)
                {
                    _lastAutomaticLicenseNoticeKey = null;
                    return;
                }

                // An ordinal match with the last shown key skips the notice; a null last key never
                // matches, because the composed key is never null.
                if (string.Equals(_lastAutomaticLicenseNoticeKey, noticeKey, StringComparison.Ordinal))
                {
                    return;
                }
            }

            // The finally block resets the flag even if the window constructor or ShowDialog
            // throws, so the guard cannot stay stuck on.
            _isShowingLicenseInformation = true;

            try
            {
                var window = new LicenseInformationWindow(licenseInfo, _licenseInformationService)
                {
                    Owner = this.Window
                };

                window.ShowDialog();
            }
            finally
            {
                _isShowingLicenseInformation = false;
            }

            // This also runs after a manual showing, so viewing a noticeable state by hand
            // suppresses the next automatic notice for that same state.
            if (licenseVm.ShouldShowAutomatically)
            {
                _lastAutomaticLicenseNoticeKey = noticeKey;
            }
        }
        catch (Exception ex)
        {
            // Logged on both paths; only the manual path also shows a message.
            _logger.LogWarning(ex, "Não foi possível obter a informação da licença.");

            if (!automatic)
            {
                _messageDialogService.Show(
                    "Não foi possível obter a informação da licença neste momento.",
                    "Licença Bralebex",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Warning);
            }
        }
    }

    /// <summary>
    /// Joins four fields with "|", with null dates giving empty parts; for example mode A, health
    /// B, grace end at 1700000000 seconds and no offline date give "A|B|1700000000|". Timestamps
    /// are whole seconds, so a change under a second leaves the key the same.
    /// </summary>
    private static string GetLicenseNoticeKey(LicenseInformation license)
    {
        return
            $"{license.OperatingMode}|" +
            $"{license.ValidationHealth}|" +
            $"{license.GraceEndsAt?.ToUnixTimeSeconds()}|" +
            $"{license.OfflineValidUntil?.ToUnixTimeSeconds()}";
    }

    #endregion

    /// <summary>
    /// The confirmation appears only after the server call completes; if the call throws, no
    /// message is shown.
    /// </summary>
    [RelayCommand()]
    public async Task ClearServerCache()
    {
        await _apiClient.Hub.Cache_ClearServerCacheAsync();

        _messageDialogService.Show("Cache do servidor limpa", "Limpar Cache Servidor", MessageDialogButton.OK, MessageDialogIcon.Information);
    }

    /// <summary>
    /// Proposes an update only when one exists and is strictly newer than the running server; for
    /// example server 2.1 and update 2.1 gives the no-updates message.
    /// </summary>
    [RelayCommand()]
    public async Task CheckServerUpdates()
    {
        var serverVersion = await _releaseService.GetServerVersionAsync();
        var updateVersion = await _releaseService.CheckForServerUpdatesAsync();
        if (updateVersion is null || updateVersion <= serverVersion)
        {
            _messageDialogService.Show("Não existem atualizações disponíveis.", "Pesquisa por Atualizações", MessageDialogButton.OK, MessageDialogIcon.Information);
            return;
        }

        var result = _messageDialogService.Show(
            "Está disponível uma nova versão.\nPretende atualizar?",
            "Atualização Disponível",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question);

        // Only an explicit No cancels; any other result goes on to apply the update.
        if (result == MessageDialogResult.No) return;

        await _releaseService.ApplyServerUpdateAsync(updateVersion);
    }

    [RelayCommand()]
    public void ShowProductionRuns()
    {
        // The view model is resolved on every call, even when the window is already open and the
        // factory is never invoked.
        var productionRunPreviewVM = ServiceLocator.GetRequiredService<ProductionRunPreviewVM>();
        ShowSingletonWindow(() => new ProductionRunPreviewWindow(productionRunPreviewVM));
    }

    /// <summary>
    /// Stacks every other visible window from 40,40 inside the screen work area.
    /// </summary>
    [RelayCommand()]
    public void CascadeAllWindows()
    {
        var windows = Application.Current.Windows
            .OfType<Window>()
            .Where(w => w != this.Window)
            .ToList();

        CascadeWindows(windows, 40, 40);
    }

    /// <summary>
    /// Applies to every other window in the application's window list, including hidden ones.
    /// </summary>
    [RelayCommand()]
    public void MaximizeAllWindows()
    {
        var windows = Application.Current.Windows
            .OfType<Window>()
            .Where(w => w != this.Window)
            .ToList();

        foreach (var window in windows)
        {
            window.WindowState = WindowState.Maximized;
        }
    }

    [RelayCommand()]
    public void CloseAllWindows()
    {
        // The list is copied first because closing a window removes it from
        // Application.Current.Windows while the loop runs.
        var windows = Application.Current.Windows
            .OfType<Window>()
            .Where(w => w != this.Window)
            .ToList();

        foreach (var window in windows)
        {
            window.Close();
        }
    }

    /// <summary>
    /// Places visible windows diagonally, each offset from the previous one, and wraps back to the
    /// start when the next position would push a window past the work area.
    /// </summary>
    private void CascadeWindows(
        IEnumerable<Window> windows,
        double startLeft = 40,
        double startTop = 40,
        double offsetX = 32,
        double offsetY = 32)
    {
        // Hidden windows are dropped so they take no position in the stack.
        var visibleWindows = windows
            .Where(w => w is not null && w.IsVisible)
            .ToList();

        // tamanho útil do ecrã
        var workArea = SystemParameters.WorkArea;

        double x = workArea.Left + startLeft;
        double y = workArea.Top + startTop;

        foreach (var window in visibleWindows)
        {
            // Manual placement lets the Left and Top set below take effect.
            window.WindowStartupLocation = WindowStartupLocation.Manual;

            if (window.WindowState == WindowState.Minimized)
                window.WindowState = WindowState.Normal;

            // Left and Top only apply to a window in the Normal state, so maximized windows are
            // restored first.
            if (window.WindowState == WindowState.Maximized)
                window.WindowState = WindowState.Normal;

            window.Left = x;
            window.Top = y;
            window.Activate();

            // With a work area starting at 0,0 and the defaults, windows land at 40,40, then
            // 72,72, then 104,104.
            x += offsetX;
            y += offsetY;

            // se sair demasiado do ecrã, volta ao início
            if (x + window.Width > workArea.Right || y + window.Height > workArea.Bottom)
            {
                x = workArea.Left + startLeft;
                y = workArea.Top + startTop;
            }
        }
    }
}
