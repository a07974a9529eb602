/*
 * Binds a view model supplied by the caller and sets its Window to this window; a null argument
 * throws at that assignment.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
///   Interaction logic for ProductionRunPreviewWindow.xaml
/// </summary>
public partial class ProductionRunPreviewWindow : BackofficeWindow
{
  public ProductionRunPreviewWindow(ProductionRunPreviewVM viewModel)
  {
    InitializeComponent();
    viewModel.Window = this;
    DataContext = viewModel;
  }
}
