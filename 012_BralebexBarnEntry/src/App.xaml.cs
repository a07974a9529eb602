using System.IO;
using System.Windows;
using Bralebex.BarnEntry.Configuration;
using Bralebex.BarnEntry.Infrastructure;
using Bralebex.BarnEntry.Managers;
using Bralebex.BarnEntry.Views;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Lib;
using Bralebex.Client.Managers;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.Dialogs;
using Bralebex.Client.Wpf.Managers;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Client.Wpf.Windows;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Persistence.EFCore.Interfaces;
using Bralebex.Persistence.EFCore.Services;
using Bralebex.Persistence.Services;
using Bralebex.Reporting.Interfaces;
using Bralebex.Reporting.Wpf.Managers;
using Bralebex.Reporting.Wpf.Services;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Helper;
using Bralebex.UI.Wpf.Managers;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using Velopack;

namespace Bralebex.BarnEntry;

/// <summary>
/// The barn entry terminal's start: services, local database, server connection, sync, login and
/// the terminal window. Once set up, the terminal starts and works on its local database when the
/// server cannot be reached, and syncs when the connection comes back.
/// </summary>
public partial class App : Application
{
    private ServiceProvider? _serviceProvider;

    protected override async void OnStartup(StartupEventArgs e)
    {
        VelopackApp.Build().Run();
        base.OnStartup(e);

        var services = new ServiceCollection();
        ServiceConfiguration.ConfigureServices(services);
        ConfigureTerminalServices(services);
        _serviceProvider = services.BuildServiceProvider();
        ServiceLocator.ServiceProvider = _serviceProvider;

        var appHelperService = _serviceProvider.GetRequiredService<IAppHelperService>();
        Log.Logger = new LoggerConfiguration()
            .WriteTo.File(Path.Join(appHelperService.LogsDirectory, "barnentry-.log"), rollingInterval: RollingInterval.Day)
            .CreateLogger();

        try
        {
            MigrateDatabase();

            var terminalId = await ConnectAsync();
            if (terminalId is null)
            {
                Shutdown();
                return;
            }

            Sync();

            var loginWindow = new TouchLoginWindow(_serviceProvider.GetRequiredService<TouchLoginViewModel>());
            if (loginWindow.ShowDialog() != true || loginWindow.UserId is null)
            {
                Shutdown();
                return;
            }
            _serviceProvider.GetRequiredService<SessionManager>().StartTerminalSession(loginWindow.UserId.Value, terminalId.Value, true);

            var terminalWindow = new TerminalWindow(new TerminalViewModel());
            MainWindow = terminalWindow;
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            terminalWindow.Show();
        }
        catch (Exception ex)
        {
            Log.Fatal(ex, "Barn entry start failed");
            MessageBox.Show(ex.GetBaseException().Message, "Bralebex", MessageBoxButton.OK, MessageBoxImage.Error);
            Shutdown();
        }
    }

    protected override void OnExit(ExitEventArgs e)
    {
        _serviceProvider?.Dispose();
        Log.CloseAndFlush();
        base.OnExit(e);
    }

    /// <summary>
    /// What the terminal screens and dialogs resolve besides the registrations of
    /// <see cref="ServiceConfiguration"/>: the WPF helpers, printing, the screens' view models and
    /// the services they use. Services whose data the sync does not bring to the local database
    /// are read from the server.
    /// </summary>
    private static void ConfigureTerminalServices(IServiceCollection services)
    {
        services.AddScoped<IMigrationService, EfCoreMigrationService>();

        services.AddSingleton<IMessageDialogService, TerminalMessageDialogManager>();
        services.AddTransient(typeof(IProgressDialogManager<>), typeof(WpfProgressDialogManager<>));
        services.AddSingleton<IToastManager, WpfToastManager>();
        services.AddSingleton<IUIThreadHelper, WpfUIThreadHelper>();
        services.AddSingleton<TerminalInterfaceManager>();

        services.AddSingleton<IReportManager, ReportManager>();
        services.AddTransient<IPrintingService, PrintingService>();
        services.AddSingleton<DocumentPrintingService>();
        services.AddSingleton<IGS1Encoder, WinGs1Enconder>();
        services.AddTransient<BarcodeProcessor>();
        services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();

        services.AddTransient<ICustomerService, ApiCustomerService>();
        services.AddTransient<IEggGraderTypeService, ApiEggGraderTypeService>();
        services.AddTransient<IEggGraderProductionSystemMappingService, ApiEggGraderProductionSystemMappingService>();
        services.AddTransient<IEggGraderProductService, ApiEggGraderProductService>();
        services.AddTransient<ISupplierService, ApiSupplierService>();
        services.AddTransient<IBOMService, ApiBOMService>();
        // The production screens work on the grader, its runs and batches, which stay on the
        // server; they read the terminal (and its grader) from there too.
        services.AddTransient<IEggGraderService, ApiEggGraderService>();
        services.AddTransient<IProductionRunService, ApiProductionRunService>();
        services.AddTransient<IProductionBatchService, ApiProductionBatchService>();
        services.AddKeyedTransient<ITerminalService, ApiTerminalService>(ServiceKeys.Api);
        services.AddTransient<IProductionStateService, DBProductionStateService>();
        // The egg origins are built from the producer sites that the sync brings to the local
        // database.
        services.AddTransient<IEggProducerSiteService, DBEggProducerSiteService>();
        services.AddTransient<IEggOriginService, EggOriginService>();

        // The dialog is built with new by the factory, so its constructor receives only the view
        // model the caller supplies.
        services.AddTransient<Func<ReprintDocumentViewModel, IReprintDocumentDialog>>(provider =>
        {
            return (documentDialogViewModel) =>
            {
                var documentDialog = new ReprintDocumentDialog(documentDialogViewModel);
                return documentDialog;
            };
        });

        services.AddTransient<TouchLoginViewModel>();
        services.AddTransient<ConfigurationViewModel>();
        services.AddTransient<ConfigurationDialog>();
        services.AddTransient<EggReceiptViewModel>();
        services.AddTransient<ProductionReplenishmentsViewModel>();
        services.AddTransient<ProductionByproductsViewModel>();
        services.AddTransient<ProductionRunViewModel>();
    }

    /// <summary>
    /// Brings the local SQLite database to the current schema, as the server does with its own.
    /// </summary>
    private void MigrateDatabase()
    {
        using var scope = _serviceProvider!.CreateScope();
        scope.ServiceProvider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
    }

    /// <summary>
    /// Connects to the server named in the settings and returns this terminal's id. A terminal that
    /// is already set up goes on offline when the server cannot be reached and keeps trying in the
    /// background. A first start needs the server: while it cannot connect it asks for another
    /// address, then asks which terminal this machine is. Returns null when the user gives up.
    /// </summary>
    private async Task<Guid?> ConnectAsync()
    {
        var settingsManager = _serviceProvider!.GetRequiredService<SettingsManager>();
        var apiClient = _serviceProvider.GetRequiredService<IApiClient>();
        var settings = settingsManager.LoadSettings();
        Guid? terminalId = Guid.TryParse(settings.TerminalId, out var storedTerminalId) ? storedTerminalId : null;

        while (true)
        {
            await apiClient.InitAsync(settings.ApiHost, settings.ApiPort, terminalId);
            if (await apiClient.TryConnectAsync())
                break;

            if (terminalId is not null)
            {
                apiClient.StartReconnectionTask();
                return terminalId;
            }

            var configurationDialog = _serviceProvider.GetRequiredService<ConfigurationDialog>();
            if (configurationDialog.ShowDialog() != true || configurationDialog.Result is null)
                return null;

            settings.ApiHost = configurationDialog.Result.ApiHost;
            settings.ApiPort = configurationDialog.Result.ApiPort;
            settingsManager.SaveSettings(settings);
        }

        if (terminalId is not null)
            return terminalId;

        var terminals = await apiClient.Hub.Terminal_GetAllAsync(filter: new TerminalFilter { IsActive = true });
        var selectionWindow = new TerminalSelectionWindow(terminals);
        if (selectionWindow.ShowDialog() != true || selectionWindow.SelectedTerminal?.Id is null)
            return null;

        terminalId = selectionWindow.SelectedTerminal.Id.Value;
        settings.TerminalId = terminalId.Value.ToString();
        settingsManager.SaveSettings(settings);

        // The server learns which terminal a connection is from its address, so the connection is
        // made again with the chosen terminal.
        await apiClient.DisconnectAsync();
        await apiClient.InitAsync(settings.ApiHost, settings.ApiPort, terminalId);
        if (!await apiClient.TryConnectAsync())
            apiClient.StartReconnectionTask();

        return terminalId;
    }

    /// <summary>
    /// Brings the local database up to date with the server when connected, showing the sync's
    /// progress. A failed sync is reported, and the terminal goes on with the data it already
    /// holds. The sync manager is set up either way, so it syncs when the connection comes.
    /// </summary>
    private void Sync()
    {
        var dbSyncManager = _serviceProvider!.GetRequiredService<DBSyncManager>();
        if (!_serviceProvider.GetRequiredService<IApiClient>().IsConnected)
            return;

        // The dialog returns what the operation returns, so a failure comes back as its result.
        var error = _serviceProvider.GetRequiredService<IProgressDialogManager<Exception>>().Show(async (progress, cancellationToken) =>
        {
            try
            {
                await dbSyncManager.SyncAll(progress, cancellationToken);
                return null!;
            }
            catch (Exception ex)
            {
                return ex;
            }
        });
        if (error != null)
        {
            Log.Error(error, "Sync with the server failed");
            _serviceProvider.GetRequiredService<IMessageDialogService>().ShowError(error.Message, "Sincronização");
        }
    }
}
