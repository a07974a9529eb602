/*
 * Product detail window. The optional product id goes to ProductDetailVM, which gets this window
 * as its Window and serves as the binding source.
 */
using Bralebex.Backoffice.UI.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for ProductDetailWindow.xaml
    /// </summary>
    public partial class ProductDetailWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        private readonly ProductDetailVM _viewModel;

        public ProductDetailWindow(Guid? id = null)
        {
            InitializeComponent();
            _viewModel = new ProductDetailVM(id)
            {
                Window = this
            };
            DataContext = _viewModel;
            // The view model closes the window by raising RequestClose, which is wired straight to
            // Close.
            _viewModel.RequestClose += Close;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }
    }

}
