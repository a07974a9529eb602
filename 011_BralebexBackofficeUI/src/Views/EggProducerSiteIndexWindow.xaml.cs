/*
 * Shows the egg producer site list by resolving EggProducerSiteIndexVM from the service locator,
 * handing it this window as a back-reference and binding it as DataContext; no close event is
 * wired here.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for EggProducerSiteIndexWindow.xaml
/// </summary>
public partial class EggProducerSiteIndexWindow : BackofficeWindow
{
    public EggProducerSiteIndexWindow()
    {
        InitializeComponent();

        EggProducerSiteIndexVM viewModel = ServiceLocator.GetRequiredService<EggProducerSiteIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
