 /*
  * A dialog that handles an RM return for one document: it wraps the document in a view model,
  * binds it, and closes when the view model raises RequestClose.
  */
 using System.Windows.Controls;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentRMReturnDialog : BackofficeWindow
    {
        private readonly DocumentRMReturnVM _viewModel;

        /// <summary>
        /// The document is passed straight into the view model's constructor.
        /// </summary>
        public DocumentRMReturnDialog(Document document)
        {
            InitializeComponent();

            _viewModel = new DocumentRMReturnVM(document)
            {
                Window = this
            };

            DataContext = _viewModel;
            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        private void _viewModel_RequestClose()
        {
            Close();
        }

    }
}
