/*
 * Wraps BOMDetailVM in a dialog: it passes the view model the optional BOM, binds it as
 * DataContext, and copies the view model's RequestClose outcome into Result and DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class BOMDetailDialog : BackofficeWindow
{
    public BOM Result;
    private readonly BOMDetailVM _viewModel;
    
    public BOMDetailDialog(BOM bom = null)
    {
      InitializeComponent();
      _viewModel = new BOMDetailVM(bom) { Window = this };
      this.DataContext = _viewModel;
      _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, BOM result)
    {
      // Result is assigned before DialogResult because setting DialogResult closes a ShowDialog
      // window, and the caller reads Result after that.
      Result = result;
      DialogResult = hasResult;
    }
}
