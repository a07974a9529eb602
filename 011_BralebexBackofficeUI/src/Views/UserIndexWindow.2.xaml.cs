using System.Windows;
using System.Windows.Controls;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class UserIndexWindow : BackofficeWindow
    {
        public UserIndexWindow()
        {
            InitializeComponent();

            var viewModel = ServiceLocator.GetRequiredService<UserIndexVM>();
            // Window is assigned before DataContext, so the view model already knows its window
            // when bindings attach.
            viewModel.Window = this;
            DataContext = viewModel;
        }

    }
}
