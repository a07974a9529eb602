/*
 * Dialog for picking several products. ProductMultiSelectVM is seeded with the ids already chosen.
 * When it raises RequestClose, the list it passes lands in Result and its flag becomes
 * DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for ProductMultiSelectWindow.xaml
    /// </summary>
    public partial class ProductMultiSelectWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        public List<Guid> Result;

        public ProductMultiSelectWindow(List<Guid> selectedProductIds = null)
        {
            var _viewModel = new ProductMultiSelectVM(selectedProductIds)
            {
                Window = this
            };

            // DataContext is set before InitializeComponent, so XAML bindings find the view model
            // as soon as they are created.
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;

            InitializeComponent();
        }

        private void ViewModel_RequestClose(bool hasResult, List<Guid> result)
        {
            // Result takes the list as given, whatever the flag. Setting DialogResult closes a
            // window opened with ShowDialog, and ShowDialog returns this flag.
            this.Result = result;
            this.DialogResult = hasResult;
        }

    }
}
