/*
 * Dialog for a unit of measure. ProductUomDetailVM gets the optional UOM and the fast flag. On
 * RequestClose the window keeps the returned Guid in Result and ends with the ok flag as
 * DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for ProductUomDetailWindow.xaml
    /// </summary>
    public partial class ProductUomDetailWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        public Guid? Result;

        private readonly ProductUomDetailVM _viewModel;

        public ProductUomDetailWindow(UOM uom = null, bool fast = false)
        {
            InitializeComponent();
            _viewModel = new ProductUomDetailVM(uom, fast)
            {
                Window = this
            };
            DataContext = _viewModel;

            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        private void _viewModel_RequestClose(bool ok, Guid? uom)
        {
            this.Result = uom;

            // Assigning DialogResult closes a window shown with ShowDialog.
            this.DialogResult = ok;
        }
    }
}
