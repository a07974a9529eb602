/*
 * Detail window for a unit of measure. It builds a GlobalUomDetailVM from the optional UOM passed
 * in, gives the view model a reference back to this window and makes it the binding source. The
 * cancel handler just closes the window.
 */
using System.ComponentModel;
using System.Windows;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for GlobalUomDetailWindow.xaml
    /// </summary>
    public partial class GlobalUomDetailWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        private readonly GlobalUomDetailVM _viewModel;

        public GlobalUomDetailWindow(UOM uom = null)
        {
            InitializeComponent();
            _viewModel = new GlobalUomDetailVM(uom)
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
