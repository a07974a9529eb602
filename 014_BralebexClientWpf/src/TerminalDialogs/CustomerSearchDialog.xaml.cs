/*
 * Runs a customer search in a terminal dialog whose view model decides when to close and reports
 * whether a customer was chosen, exposed through Result.
 */
using System.Windows;
using System.Windows.Controls;
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    public partial class CustomerSearchDialog : TerminalDialog
    {
        public Customer Result;

        public CustomerSearchDialog(CustomerFilter filter = null, string[] includes = null, bool showHasPendingOrdersFilter = false)
        {
            var viewModel = new CustomerSearchViewModel(filter, includes, showHasPendingOrdersFilter);
            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
            // The view model is disposed only once the window has closed.
            Closed += (_, _) => viewModel.Dispose();
            InitializeComponent();
        }

        private void ViewModel_RequestClose(bool hasResult, Customer result)
        {
            // Result is assigned before DialogResult so callers can read it once the dialog
            // closes.
            Result = result;
            DialogResult = hasResult;
        }
    }
}
