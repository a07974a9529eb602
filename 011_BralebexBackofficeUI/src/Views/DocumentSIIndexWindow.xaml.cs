 /*
  * Gets the SI index view model from the service locator, points it back at this window and sets
  * it as the data context.
  */
 using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentSIIndexWindow : BackofficeWindow
    {
        public DocumentSIIndexWindow()
        {
            InitializeComponent();

            var viewModel = ServiceLocator.GetRequiredService<DocumentSIIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
