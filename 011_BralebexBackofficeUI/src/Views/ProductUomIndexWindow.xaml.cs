/*
 * Index window for product units of measure. Its view model comes from the service locator,
 * receives this window as its Window and becomes the binding source.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for ProductUomIndexWindow.xaml
    /// </summary>
    public partial class ProductUomIndexWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        public ProductUomIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<ProductUomIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
