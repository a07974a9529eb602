/*
 * Hosts a user search dialog driven by a view model from the service locator, and copies the view
 * model's close request into Result and DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class UserSearchWindow : BackofficeWindow
    {
        public User Result;

        public UserSearchWindow()
        {
            var viewModel = ServiceLocator.GetRequiredService<UserSearchVM>();
            viewModel.Window = this;
            DataContext = viewModel;

            viewModel.RequestClose += ViewModel_RequestClose;

            InitializeComponent();
        }

        private void ViewModel_RequestClose(bool hasResult, User result)
        {
            // Result is assigned before DialogResult, because setting DialogResult closes a window
            // shown with ShowDialog, and the caller reads Result once it returns.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
