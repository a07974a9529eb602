/*
 * Shows the detail editor for a handling unit type. The optional id is passed unchanged to a view
 * model created after InitializeComponent and used as the DataContext.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class HandlingUnitTypeDetailWindow : BackofficeWindow
{
    private readonly HandlingUnitTypeDetailVM _viewModel;

    public HandlingUnitTypeDetailWindow(Guid? handlingUnitId = null)
    {
        InitializeComponent();

        _viewModel = new HandlingUnitTypeDetailVM(handlingUnitId) { Window = this };
        DataContext = _viewModel;
    }

    private void Window_Closing(object? sender, CancelEventArgs e)
    {
    }

    private void CancelClick(object sender, RoutedEventArgs e)
    {
        // Cancel only closes the window, without calling into the view model.
        Close();
    }
}
