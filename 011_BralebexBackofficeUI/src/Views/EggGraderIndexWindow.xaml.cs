/*
 * Resolves EggGraderIndexVM from ServiceLocator, gives it this window through Window, and binds it
 * as DataContext.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class EggGraderIndexWindow : BackofficeWindow
{
    public EggGraderIndexWindow()
    {
      InitializeComponent();
      var vm = ServiceLocator.GetRequiredService<EggGraderIndexVM>();
      vm.Window = this;
      this.DataContext = vm;
    }
}
