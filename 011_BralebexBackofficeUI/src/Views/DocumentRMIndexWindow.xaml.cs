 /*
  * Creates the RM index view model, filtered by an optional document status id, and binds it as
  * the data context.
  */
 using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentRMIndexWindow : BackofficeWindow
    {
        /// <summary>
        /// Chains to the other constructor with a null status id.
        /// </summary>
        public DocumentRMIndexWindow() : this(null)
        {
        }

        public DocumentRMIndexWindow(Guid? documentStatusId = null)
        {
            InitializeComponent();

            var viewModel = new DocumentRMIndexVM(documentStatusId);
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
