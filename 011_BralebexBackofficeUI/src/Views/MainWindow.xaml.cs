using System.Windows;
using Bralebex.Backoffice.UI.ViewModels;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// The back office's main window: the menus that open every screen, and the dashboard.
/// </summary>
public partial class MainWindow : Window
{
    private readonly MainWindowVM _viewModel;

    public MainWindow(MainWindowVM viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        _viewModel.Window = this;
        _viewModel.RequestClose += Close;
        DataContext = _viewModel;
        Loaded += MainWindow_Loaded;
    }

    private async void MainWindow_Loaded(object sender, RoutedEventArgs e)
    {
        await _viewModel.InitializeAsync();
        await _viewModel.ShowLicenseInformationIfNeededAsync();
    }
}
