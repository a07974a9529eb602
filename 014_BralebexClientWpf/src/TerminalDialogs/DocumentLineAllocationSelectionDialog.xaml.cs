using Bralebex.Client.Processors;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;
using System.Collections.Generic;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    public partial class DocumentLineAllocationSelectionDialog : TerminalDialog
    {
        /// <summary>
        /// Gets or sets the result returned by the dialog.
        /// </summary>
        public DocumentLineAllocation Result;

        /// <summary>
        /// ViewModel bound to the terminal dialog.
        /// </summary>
        private readonly DocumentLineAllocationSelectionViewModel _viewModel;

        /// <summary>
        /// Initializes the allocation selection dialog.
        /// </summary>
        /// <param name="isViewMode">Whether the dialog is opened in view mode only.</param>
        /// <param name="document">The document the line belongs to.</param>
        /// <param name="documentLine">The document line providing allocation constraints.</param>
        /// <param name="documentLineAllocation">The allocation to edit; null to create a new one.</param>
        /// <param name="handlingUnits">The available handling units.</param>
        /// <param name="barcodeProcessor">The barcode processor instance.</param>
        public DocumentLineAllocationSelectionDialog(
            bool isViewMode,
            Document document,
            DocumentLine documentLine,
            DocumentLineAllocation documentLineAllocation,
            List<HandlingUnit> handlingUnits,
            BarcodeProcessor barcodeProcessor)
        {
            InitializeComponent();

            // The allocation is passed on unchanged, even when null. The view model belongs to
            // this dialog alone, so its RequestClose subscription lives and dies with the dialog.
            _viewModel = new DocumentLineAllocationSelectionViewModel(
                isViewMode,
                document,
                documentLine,
                documentLineAllocation,
                barcodeProcessor);

            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        /// <summary>
        /// Handles the dialog close request from the view model.
        /// </summary>
        /// <param name="hasResult">Whether the dialog result is affirmative.</param>
        /// <param name="result">The completed document line allocation.</param>
        private void ViewModel_RequestClose(bool hasResult, DocumentLineAllocation result)
        {
            // Result must be stored before DialogResult, since setting DialogResult closes the
            // modal window and ends ShowDialog, after which the caller reads Result.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
