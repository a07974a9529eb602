/*
 * Detail window for a terminal template. The optional template id goes to
 * TerminalTemplateDetailVM, which gets this window as its Window and serves as the binding source.
 * The cancel handler closes the window.
 */
using System.ComponentModel;
using System.Windows;
using Bralebex.Backoffice.UI.ViewModels;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for TerminalTemplateDetailWindow.xaml
    /// </summary>
    public partial class TerminalTemplateDetailWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        private readonly TerminalTemplateDetailVM _viewModel;

        public TerminalTemplateDetailWindow(Guid? terminalTemplateId = null)
        {
            InitializeComponent();
            _viewModel = new TerminalTemplateDetailVM(terminalTemplateId)
            {
                Window = this
            };
            DataContext = _viewModel;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
