/*
 * Terminal index window. Its view model comes from the service locator, receives this window as
 * its Window and becomes the binding source.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for TerminalIndexWindow.xaml
    /// </summary>
    public partial class TerminalIndexWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {

        public TerminalIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<TerminalIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
