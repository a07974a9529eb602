 /*
  * Gets the order fulfillment inquiry view model from the service locator and binds it as the data
  * context before InitializeComponent runs.
  */
 using Bralebex.UI.Wpf.Components;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class OrderFulfillmentInquiryWindow : BackofficeWindow
    {
        public OrderFulfillmentInquiryWindow()
        {
            var specificVM = ServiceLocator.GetRequiredService<OrderFulfillmentInquiryViewModel>();
            DataContext = specificVM;
            InitializeComponent();
        }

        private void ViewModel_RequestClose(bool hasResult)
        {
            // When the window is shown with ShowDialog, setting DialogResult ends the dialog and
            // returns this value.
            DialogResult = hasResult;
        }
    }
}
