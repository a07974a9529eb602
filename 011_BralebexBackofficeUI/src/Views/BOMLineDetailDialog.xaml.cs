/*
 * Modal editor for one BOMLine. It hands the excluded product ids and the optional line unchanged
 * to BOMLineDetailVM, binds that view model, and turns its RequestClose callback into Result plus
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class BOMLineDetailDialog : BackofficeWindow
{
    public BOMLine Result;
    private readonly BOMLineDetailVM _viewModel;

    public BOMLineDetailDialog(List<Guid> excludedProductIds, BOMLine bomLine = null)
    {
      InitializeComponent();
      _viewModel = new BOMLineDetailVM(excludedProductIds, bomLine) { Window = this };
      this.DataContext = _viewModel;
      _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, BOMLine result)
    {
      Result = result;
      // WPF only accepts DialogResult on a window opened with ShowDialog; setting it there closes
      // the window, with hasResult as the value ShowDialog returns.
      DialogResult = hasResult;
    }
}
