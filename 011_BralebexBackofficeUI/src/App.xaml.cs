/*
 * Starts the back office as a sequence in which each step needs the ones before it: installer
 * hooks, the service provider, logging and reports, then server connection, login, session,
 * workstation binding and finally the main window. A declined step, or an exception inside the try
 * block, shuts the app down. After connecting, server disconnects and reconnects open and close a
 * single non-modal connection-lost dialog on the UI thread.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Bralebex.Backoffice.Configuration;
using Bralebex.Backoffice.Features.Identity.Authentication;
using Bralebex.Backoffice.Infrastructure;
using Bralebex.Backoffice.Services;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Backoffice.UI.Views.Dialogs;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Wpf.Dialogs;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using Velopack;

namespace Bralebex.Backoffice;

/// <summary>
/// The back office's start: services, server connection, login, workstation, main window.
/// </summary>
public partial class App : Application
{
    private ServiceProvider? _serviceProvider;
    private ConnectionLostDialog? _connectionLostDialog;

    protected override async void OnStartup(StartupEventArgs e)
    {
        // Runs first so Velopack can handle its install and update hooks before any service or
        // window is created.
        VelopackApp.Build().Run();
        base.OnStartup(e);
        // Enter runs a form's default button without moving the focus, so the text box being typed
        // in has not written its text yet; Click is raised before the button's command runs.
        EventManager.RegisterClassHandler(typeof(Button), ButtonBase.ClickEvent, new RoutedEventHandler((sender, _) =>
        {
            if (((Button)sender).IsDefault && Keyboard.FocusedElement is TextBox textBox)
                textBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        }));

        var services = new ServiceCollection();
        ServiceConfiguration.ConfigureServices(services);
        _serviceProvider = services.BuildServiceProvider();
        // Set before any window is resolved below, so code that reads ServiceLocator while it is
        // being built finds the provider.
        ServiceLocator.ServiceProvider = _serviceProvider;

        var appHelperService = _serviceProvider.GetRequiredService<IAppHelperService>();
        Log.Logger = new LoggerConfiguration()
            .WriteTo.File(Path.Join(appHelperService.LogsDirectory, "backoffice-.log"), rollingInterval: RollingInterval.Day)
            .CreateLogger();
        // The report designer and previews take their settings (language, menus, buttons) from here.
        _serviceProvider.GetRequiredService<IReportManager>().Init();

        try
        {
            if (!await ConnectAsync())
            {
                Shutdown();
                return;
            }

            var loginWindow = _serviceProvider.GetRequiredService<BackofficeLoginWindow>();
            // ShowDialog returns null or false when the window is closed or cancelled; either of
            // these, or a missing user id, ends the app before a session starts.
            if (loginWindow.ShowDialog() != true || loginWindow.UserId is null)
            {
                Shutdown();
                return;
            }
            _serviceProvider.GetRequiredService<SessionManager>().StartBackofficeSession(loginWindow.UserId.Value);

            await ResolveWorkstationAsync();

            var mainWindow = _serviceProvider.GetRequiredService<MainWindow>();
            MainWindow = mainWindow;
            // From here on the app ends when the main window closes, even if other windows such as
            // the connection-lost dialog are still open.
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            mainWindow.Show();
        }
        catch (Exception ex)
        {
            Log.Fatal(ex, "Backoffice start failed");
            MessageBox.Show(ex.GetBaseException().Message, "Bralebex", MessageBoxButton.OK, MessageBoxImage.Error);
            Shutdown();
        }
    }

    protected override void OnExit(ExitEventArgs e)
    {
        // Services are disposed before the log is flushed and closed, so anything logged during
        // disposal is still written.
        _serviceProvider?.Dispose();
        Log.CloseAndFlush();
        base.OnExit(e);
    }

    /// <summary>
    /// Connects to the server named in the settings; while that fails, asks for another address.
    /// Returns false when the user gives up.
    /// </summary>
    private async Task<bool> ConnectAsync()
    {
        var settingsManager = _serviceProvider!.GetRequiredService<SettingsManager>();
        var apiClient = _serviceProvider.GetRequiredService<IApiClient>();
        var settings = settingsManager.LoadSettings();

        while (true)
        {
            // Re-initialised on every pass, so an address entered in the dialog is used on the
            // next attempt.
            await apiClient.InitAsync(settings.ApiHost, settings.ApiPort, null);
            if (await apiClient.TryConnectAsync())
                break;

            var configurationDialog = _serviceProvider.GetRequiredService<ConfigurationDialog>();
            if (configurationDialog.ShowDialog() != true || configurationDialog.Result is null)
                return false;

            settings.ApiHost = configurationDialog.Result.ApiHost;
            settings.ApiPort = configurationDialog.Result.ApiPort;
            // Saved at once, so the next start uses the new address even if this attempt fails
            // again.
            settingsManager.SaveSettings(settings);
        }

        // Subscribed only after a connection succeeds. The handlers go through the Dispatcher so
        // the dialog work runs on the UI thread, and its Task is handed back to the client.
        apiClient.Disconnected += () => Dispatcher.InvokeAsync(ShowConnectionLost).Task;
        apiClient.Connected += () => Dispatcher.InvokeAsync(CloseConnectionLost).Task;
        return true;
    }

    private void ShowConnectionLost()
    {
        // At most one dialog at a time: a second disconnect while it is open does nothing.
        if (_connectionLostDialog is not null)
            return;

        _connectionLostDialog = _serviceProvider!.GetRequiredService<ConnectionLostDialog>();
        _connectionLostDialog.Owner = MainWindow;
        // Clearing the field on close lets a later disconnect open a fresh dialog; closing from
        // CloseConnectionLost also clears it this way.
        _connectionLostDialog.Closed += (_, _) => _connectionLostDialog = null;
        _connectionLostDialog.Show();
    }

    private void CloseConnectionLost()
    {
        _connectionLostDialog?.Close();
    }

    /// <summary>
    /// Binds this machine to its workstation record; a new machine gets a new record and may take
    /// the printer settings of another workstation.
    /// </summary>
    private async Task ResolveWorkstationAsync()
    {
        var workstationManager = _serviceProvider!.GetRequiredService<BackofficeWorkstationManager>();
        if (await workstationManager.ResolveAsync())
            return;

        await workstationManager.CreateAsync();

        var sources = await workstationManager.GetConfigurationCopySourcesAsync();
        if (sources.Count == 0)
            return;

        var copyDialog = new BackofficeWorkstationConfigurationCopyDialog(sources);
        // Configuration is copied only when the dialog is confirmed with a workstation selected.
        if (copyDialog.ShowDialog() == true && copyDialog.SelectedWorkstationId is Guid sourceId)
            await workstationManager.CopyConfigurationFromAsync(sourceId);
    }
}
