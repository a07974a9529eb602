/*
 * Binds the window to a ProductionRequirementsConsultVM created directly, with no ServiceLocator
 * lookup and no Window back-reference set.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
///   Interaction logic for ProductionRequirementsConsultWindow.xaml
/// </summary>
public partial class ProductionRequirementsConsultWindow : BackofficeWindow
{
  public ProductionRequirementsConsultWindow()
  {
    InitializeComponent();
    DataContext = new ProductionRequirementsConsultVM();
  }
}
