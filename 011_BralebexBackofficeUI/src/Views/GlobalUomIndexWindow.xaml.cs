/*
 * Index window for global units of measure. Its view model comes from the service locator,
 * receives this window as its Window and becomes the binding source.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for GlobalUomIndexWindow.xaml
    /// </summary>
    public partial class GlobalUomIndexWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        public GlobalUomIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<GlobalUomIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
