/*
 * Modal editor for one ProductPackagingLine. It forwards the excluded product ids and the optional
 * existing line to ProductPackagingLineDetailVM, binds it, and maps the view model's RequestClose
 * arguments onto Result and DialogResult.
 */
using System;
using System.Collections.Generic;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class ProductPackagingLineDetailDialog : BackofficeWindow
{
  public ProductPackagingLine Result;
  private readonly ProductPackagingLineDetailVM _viewModel;

  public ProductPackagingLineDetailDialog(List<Guid> excludedProductIds,
    ProductPackagingLine productPackagingLine = null)
  {
    InitializeComponent();
    _viewModel = new ProductPackagingLineDetailVM(excludedProductIds, productPackagingLine) { Window = this };
    this.DataContext = _viewModel;
    _viewModel.RequestClose += ViewModel_RequestClose;
  }

  private void ViewModel_RequestClose(bool hasResult, ProductPackagingLine result)
  {
    // Stored before DialogResult is set, because that assignment closes the modal window and
    // returns control to the caller.
    Result = result;
    DialogResult = hasResult;
  }
}
