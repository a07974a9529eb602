/*
 * Resolves ProductionVM from ServiceLocator, sets its Window back-reference, and binds it as
 * DataContext.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class ProductionWindow : BackofficeWindow
{
  public ProductionWindow()
  {
    InitializeComponent();
    var vm = ServiceLocator.GetRequiredService<ProductionVM>();
    vm.Window = this;
    this.DataContext = vm;
  }
}
