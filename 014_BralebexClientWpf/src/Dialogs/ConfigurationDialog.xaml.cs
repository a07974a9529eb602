/*
 * Hosts a configuration view model in a modal window. The constructor binds the view model and
 * gives it a close callback. That callback stores the settings it receives in Result and sets
 * DialogResult, which ends ShowDialog.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Client.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bralebex.Client.Wpf.Dialogs
{
    /// <summary>
    /// Interaction logic for ConfigurationDialog.xaml
    /// </summary>
    public partial class ConfigurationDialog : Window
    {
        public ConfigurationDialog(ConfigurationViewModel viewModel)
        {
            DataContext = viewModel;
            viewModel.RequestClose = ConfigurationViewModel_RequestClose;
            InitializeComponent();
        }

        private void PortTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Blocks any typed chunk that int.TryParse rejects, so "7" passes while "a", "." or a
            // lone "-" are refused.
            e.Handled = !IsTextNumeric(e.Text);
        }

        private static bool IsTextNumeric(string text)
        {
            return int.TryParse(text, out _);
        }

        public IClientSettings? Result;

        private void ConfigurationViewModel_RequestClose(bool HasResult, IClientSettings? Result)
        {
            // Result is stored before DialogResult closes the window, so the caller can read it as
            // soon as ShowDialog returns.
            this.Result = Result;
            DialogResult = HasResult;
        }
    }
}
