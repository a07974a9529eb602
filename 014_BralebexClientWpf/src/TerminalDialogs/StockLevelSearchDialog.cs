using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.Wpf.ViewModels;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    public partial class StockLevelSearchDialog : TerminalDialog
    {
        /// <summary>
        /// Gets or sets the result returned by the dialog.
        /// </summary>
        public StockLevel Result;

        /// <summary>
        /// Initializes the inventory dialog.
        /// </summary>
        public StockLevelSearchDialog(InventoryFilter filter, bool showProductTypeFilter = false)
        {
            InitializeComponent();

            // A new view model owned by this dialog gets the filter unchanged. The product type
            // filter stays hidden unless the caller asks for it.
            StockLevelSearchViewModel vm = new(filter, showProductTypeFilter);
            DataContext = vm;
            vm.RequestClose += ViewModel_RequestClose;
        }

        /// <summary>
        /// Handles the dialog close request from the view model.
        /// </summary>
        /// <param name="hasResult">Whether the dialog result is affirmative.</param>
        /// <param name="result">The selected item, or null if cancelled.</param>
        private void ViewModel_RequestClose(bool hasResult, StockLevel result)
        {
            // Result is set before DialogResult, which closes the modal window and ends
            // ShowDialog.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
