/*
 * Terminal template index window. Its view model is resolved from the service locator, receives
 * this window as its Window and becomes the binding source.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for TerminalTemplateIndexWindow.xaml
    /// </summary>
    public partial class TerminalTemplateIndexWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {

        public TerminalTemplateIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<TerminalTemplateIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
