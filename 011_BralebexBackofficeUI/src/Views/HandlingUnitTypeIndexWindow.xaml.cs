/*
 * Opens the handling unit type list, resolving its view model through the service locator rather
 * than constructing it, then linking it back to this window.
 */
using System.Windows;

using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class HandlingUnitTypeIndexWindow : BackofficeWindow
{
    public HandlingUnitTypeIndexWindow()
    {
        InitializeComponent();

        var viewModel = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<HandlingUnitTypeIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
