/*
 * Product index window. Its view model comes from the service locator, receives this window as its
 * Window and becomes the binding source.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for ProductIndexWindow.xaml
    /// </summary>
    public partial class ProductIndexWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {

        public ProductIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<ProductIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
