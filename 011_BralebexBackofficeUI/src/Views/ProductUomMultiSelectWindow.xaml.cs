/*
 * Dialog for choosing several units of measure. ProductUomMultiselectVM receives the optional
 * UomFilter and includes array. RequestClose hands back the chosen UOM list as Result, with its
 * flag as DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for ProductUomMultiSelectWindow.xaml
    /// </summary>
    public partial class ProductUomMultiSelectWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        public List<UOM> Result;

        public ProductUomMultiSelectWindow(UomFilter filter = null, string [] includes = null)
        {
            var _viewModel = new ProductUomMultiselectVM(filter, includes)
            {
                Window = this
            };

            // DataContext is set before InitializeComponent, so XAML bindings find the view model
            // as soon as they are created.
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;

            InitializeComponent();
        }

        private void ViewModel_RequestClose(bool hasResult, List<UOM> result)
        {
            this.Result = result;
            this.DialogResult = hasResult;
        }

    }
}
