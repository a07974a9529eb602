using System.Windows;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Window that displays the list of series.
/// </summary>
public partial class SeriesIndexWindow : BackofficeWindow
{

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public SeriesIndexWindow()
    {
        InitializeComponent();
        var vm = ServiceLocator.GetRequiredService<SeriesIndexVM>();
        // Set Window before DataContext so the model already holds this window when bindings first
        // evaluate.
        vm.Window = this;
        DataContext = vm;
    }
}
