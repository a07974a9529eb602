/*
 * Code-behind for an index window that resolves its view model from the service locator, gives it
 * a reference back to this window and binds it as DataContext.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Filters;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentLPIndexWindow : BackofficeWindow
    {
        public DocumentLPIndexWindow()
        {
            InitializeComponent();

            var viewModel = ServiceLocator.GetRequiredService<DocumentLPIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
