/*
 * Terminal-style configuration dialog that binds the given view model as its DataContext and
 * closes on Cancel without setting DialogResult.
 */
using Bralebex.Client.Wpf.ViewModels;
using System.Windows;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    public partial class TerminalConfigurationDialog : Bralebex.UI.Wpf.Components.TerminalDialog
    {
        public TerminalConfigurationDialog(TerminalConfigurationViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
