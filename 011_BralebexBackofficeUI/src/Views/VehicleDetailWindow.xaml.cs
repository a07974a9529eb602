/*
 * Shows a vehicle detail view built from an optional Vehicle object by binding a new
 * VehicleDetailVM as DataContext. No view model event is subscribed; closing goes through the
 * CancelClick handler.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;
using System.ComponentModel;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for VehicleDetailWindow.xaml
/// </summary>
public partial class VehicleDetailWindow : BackofficeWindow
{
    private readonly VehicleDetailVM _viewModel;

    public VehicleDetailWindow(Vehicle? vehicle = null)
    {
        InitializeComponent();

        _viewModel = new VehicleDetailVM(vehicle)
        {
            Window = this
        };

        DataContext = _viewModel;
    }

    private void Window_Closing(object sender, CancelEventArgs e)
    {
    }

    /// <summary>
    /// Closes without setting DialogResult, so if the window was opened with ShowDialog, that call
    /// returns false.
    /// </summary>
    private void CancelClick(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
