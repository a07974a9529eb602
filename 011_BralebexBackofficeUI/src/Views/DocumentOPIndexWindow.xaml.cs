 /*
  * Gets the OP index view model from the service locator, points it back at this window and sets
  * it as the data context.
  */
 using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentOPIndexWindow : BackofficeWindow
    {
        public DocumentOPIndexWindow()
        {
            InitializeComponent();

            var viewModel = ServiceLocator.GetRequiredService<DocumentOPIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
