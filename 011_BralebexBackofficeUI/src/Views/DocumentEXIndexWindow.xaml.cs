/*
 * Code-behind for an index window that passes an optional shipment date to a new view model and
 * binds it as DataContext, giving the view model a reference back to this window.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Filters;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentEXIndexWindow : BackofficeWindow
    {
        public DocumentEXIndexWindow() : this(null) { }

        public DocumentEXIndexWindow(DateTime? shipmentDate = null)
        {
            InitializeComponent();

            DataContext = new DocumentEXIndexVM(shipmentDate) { Window = this };
        }
    }
}
