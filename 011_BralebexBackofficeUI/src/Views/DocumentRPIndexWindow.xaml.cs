 /*
  * Creates the RP index view model, filtered by an optional document status id, and binds it as
  * the data context.
  */
 using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentRPIndexWindow : BackofficeWindow
    {
        /// <summary>
        /// Chains to the other constructor with a null status id.
        /// </summary>
        public DocumentRPIndexWindow() : this(null)
        {
        }

        public DocumentRPIndexWindow(Guid? documentStatusId = null)
        {
            InitializeComponent();

            var viewModel = new DocumentRPIndexVM(documentStatusId);
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
