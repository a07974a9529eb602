/*
 * Modal editor for a ProductPackaging. It passes the available units of measure and the optional
 * packaging to ProductPackagingDetailVM, then exposes the outcome through Result and DialogResult.
 */
using System.Collections.Generic;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class ProductPackagingDetailDialog : BackofficeWindow
{
  public ProductPackaging Result;
  private readonly ProductPackagingDetailVM _viewModel;

  public ProductPackagingDetailDialog(List<UOM> productUoms, ProductPackaging productPackaging = null)
  {
    InitializeComponent();
    _viewModel = new ProductPackagingDetailVM(productUoms, productPackaging) { Window = this };
    this.DataContext = _viewModel;
    _viewModel.RequestClose += ViewModel_RequestClose;
  }

  private void ViewModel_RequestClose(bool hasResult, ProductPackaging result)
  {
    Result = result;
    // This only works on a window shown with ShowDialog, where setting DialogResult also closes
    // it.
    DialogResult = hasResult;
  }
}
