/*
 * Index window code-behind: takes its view model from the service locator, gives it this window as
 * owner, then sets it as the DataContext.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentDFIndexWindow : BackofficeWindow
    {
        public DocumentDFIndexWindow()
        {
            InitializeComponent();

            var vm = ServiceLocator.GetRequiredService<DocumentDFIndexVM>();
            vm.Window = this;

            DataContext = vm;
        }
    }
}
