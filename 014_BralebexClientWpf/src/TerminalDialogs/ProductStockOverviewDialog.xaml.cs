using Bralebex.UI.Wpf.Components;
using Bralebex.Client.Wpf.ViewModels;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    public partial class ProductStockOverviewDialog : TerminalDialog
    {
        /// <summary>
        /// Gets or sets the result returned by the dialog.
        /// </summary>
        public AggregatedStockLevel Result { get; set; }

        /// <summary>
        /// Initializes the product stock overview dialog.
        /// </summary>
        public ProductStockOverviewDialog(ProductStockOverviewViewModel viewModel)
        {
            InitializeComponent();
            // The caller supplies the view model and this handler is never removed, so the view
            // model keeps this dialog referenced for as long as it lives.
            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
        }

        /// <summary>
        /// Handles the dialog close request from the view model.
        /// </summary>
        /// <param name="hasResult">Whether the dialog result is affirmative.</param>
        /// <param name="result">The selected item, or null if cancelled.</param>
        private void ViewModel_RequestClose(bool hasResult, AggregatedStockLevel result)
        {
            // Result is set first because setting DialogResult closes the modal window.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
