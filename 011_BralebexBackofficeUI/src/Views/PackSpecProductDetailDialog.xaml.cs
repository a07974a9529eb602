/*
 * Modal editor for a PackSpecProduct. It passes the product's units of measure and the optional
 * existing item to PackSpecProductDetailVM, then copies the view model's close outcome into Result
 * and DialogResult.
 */
using System.Collections.Generic;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class PackSpecProductDetailDialog : BackofficeWindow
{
  public PackSpecProduct Result;
  private readonly PackSpecProductDetailVM _viewModel;

  public PackSpecProductDetailDialog(List<UOM> productUoms, PackSpecProduct packSpecProduct = null)
  {
    InitializeComponent();
    _viewModel = new PackSpecProductDetailVM(productUoms, packSpecProduct) { Window = this };
    this.DataContext = _viewModel;
    _viewModel.RequestClose += ViewModel_RequestClose;
  }

  private void ViewModel_RequestClose(bool hasResult, PackSpecProduct result)
  {
    // Assigned first so the caller can read it once ShowDialog returns hasResult.
    Result = result;
    DialogResult = hasResult;
  }
}
