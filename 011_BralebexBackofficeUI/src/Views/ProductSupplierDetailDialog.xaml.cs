/*
 * Dialog for one supplier entry of a product. ProductSupplierDetailVM takes the product and the
 * optional ProductSupplier passed as productUom. The view model ends the dialog through
 * RequestClose, which stores the ProductSupplier it hands back in Result and its flag in
 * DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for ProductSupplierDetailDialog.xaml
    /// </summary>
    public partial class ProductSupplierDetailDialog : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        public ProductSupplier Result;

        private readonly ProductSupplierDetailVM _viewModel;

        public ProductSupplierDetailDialog(Product product, ProductSupplier productUom = null)
        {
            InitializeComponent();
            _viewModel = new ProductSupplierDetailVM(product, productUom)
            {
                Window = this
            };
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, ProductSupplier result)
        {
            this.Result = result;
            // Assigning DialogResult closes a window shown with ShowDialog, and that call returns
            // this value to the caller.
            this.DialogResult = hasResult;
        }

    }
}
