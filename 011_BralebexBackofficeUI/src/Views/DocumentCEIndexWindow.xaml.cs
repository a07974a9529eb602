/*
 * Index window code-behind: resolves its view model from the service locator, hands it this
 * window, then binds it as the DataContext.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentCEIndexWindow : BackofficeWindow
    {
        public DocumentCEIndexWindow()
        {
            InitializeComponent();

            var vm = ServiceLocator.GetRequiredService<DocumentCEIndexVM>();
            vm.Window = this;

            DataContext = vm;
        }
    }
}
