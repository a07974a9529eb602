/*
 * Resolves EggSizeIndexVM from ServiceLocator, sets its Window back-reference, and makes it the
 * window's DataContext.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class EggSizeIndexWindow : BackofficeWindow
{
    public EggSizeIndexWindow()
    {
      InitializeComponent();
      var vm = ServiceLocator.GetRequiredService<EggSizeIndexVM>();
      vm.Window = this;
      this.DataContext = vm;
    }
}
