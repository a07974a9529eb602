/*
 * Hosts an egg grader product search view model in a terminal dialog and turns its close request
 * into the dialog result and chosen product.
 */
using System.Windows;
using Bralebex.Core.Entities;
using Bralebex.Client.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    /// <summary>
    /// Interaction logic for EggGraderProductSearchDialog.xaml
    /// </summary>
    public partial class EggGraderProductSearchDialog : TerminalDialog
    {
        public EggGraderProduct? Result;

        public EggGraderProductSearchDialog(string[]? includes = null)
        {
            var viewModel = new EggGraderProductSearchViewModel(includes);
            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
            // Disposes the view model however the window closes.
            Closed += (_, _) => viewModel.Dispose();
            InitializeComponent();
        }

        private void ViewModel_RequestClose(bool hasResult, EggGraderProduct? result)
        {
            Result = result;
            // Result is set first because setting DialogResult closes the dialog and returns
            // control to the caller.
            DialogResult = hasResult;
        }

    }
}
