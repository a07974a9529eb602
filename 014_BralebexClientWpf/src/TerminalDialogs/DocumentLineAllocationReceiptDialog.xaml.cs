using Bralebex.Client.Processors;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;
using System.Collections.Generic;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    public partial class DocumentLineAllocationReceiptDialog : TerminalDialog
    {
        /// <summary>
        /// Gets or sets the result returned by the dialog.
        /// </summary>
        public DocumentLineAllocation Result;

        /// <summary>
        /// ViewModel bound to the terminal dialog.
        /// </summary>
        private readonly DocumentLineAllocationReceiptViewModel _viewModel;

        /// <summary>
        /// Initializes the inventory receipt dialog.
        /// </summary>
        /// <param name="isViewMode">Whether the dialog is opened in view mode only.</param>
        /// <param name="document">The document the line belongs to.</param>
        /// <param name="documentLine">The document line providing allocation constraints.</param>
        /// <param name="documentLineAllocation">The allocation to be confirmed or completed.</param>
        /// <param name="handlingUnits">The available handling units for placement resolution.</param>
        /// <param name="barcodeProcessor">The barcode processor instance.</param>
        public DocumentLineAllocationReceiptDialog(
            bool isViewMode,
            Document document,
            DocumentLine documentLine,
            DocumentLineAllocation documentLineAllocation,
            List<HandlingUnit> handlingUnits,
            BarcodeProcessor barcodeProcessor)
        {
            InitializeComponent();

            // The view model is built from the constructor arguments and lives only as long as
            // this dialog, so its RequestClose subscription is never removed.
            _viewModel = new DocumentLineAllocationReceiptViewModel(
                isViewMode,
                document,
                documentLine,
                documentLineAllocation,
                handlingUnits,
                barcodeProcessor);

            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        /// <summary>
        /// Handles the dialog close request from the view model.
        /// </summary>
        /// <param name="hasResult">Whether the dialog result is affirmative.</param>
        /// <param name="result">The completed document line allocation, or null if cancelled.</param>
        private void ViewModel_RequestClose(bool hasResult, DocumentLineAllocation result)
        {
            // Result is stored before DialogResult because setting DialogResult closes a window
            // shown with ShowDialog, and the caller reads Result once that call returns. Setting
            // DialogResult on a window not shown modally throws InvalidOperationException.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
