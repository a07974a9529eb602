/*
 * Report index window. ReportIndexVM comes from the service locator, gets this window as Window
 * and becomes the binding source, and raising its RequestClose closes the window.
 */
using System.Windows;
using System.ComponentModel;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for ReportIndexWindow.xaml
    /// </summary>
    public partial class ReportIndexWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        public ReportIndexWindow()
        {
            InitializeComponent();

            // In the designer the constructor returns before resolving services, leaving no
            // DataContext.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                return;

            var viewModel = ServiceLocator.GetRequiredService<ReportIndexVM>();
            viewModel.Window = this;
            viewModel.RequestClose += ViewModel_RequestClose;
            DataContext = viewModel;

        }

        private void ViewModel_RequestClose()
        {
            this.Close();
        }
    }
}
