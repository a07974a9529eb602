/*
 * Resolves PackSpecIndexVM from ServiceLocator, sets its Window to this window, and binds it as
 * DataContext.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class PackSpecIndexWindow : BackofficeWindow
{
    public PackSpecIndexWindow()
    {
      InitializeComponent();
      var viewmodel = ServiceLocator.GetRequiredService<PackSpecIndexVM>();
      viewmodel.Window = this;
      this.DataContext = viewmodel;
    }
}
