/*
 * Passes the optional pack-spec id unchanged to a new PackSpecDetailVM, binds that view model, and
 * closes the window on its RequestClose event without returning a result.
 */
using System;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class PackSpecDetailWindow : BackofficeWindow
{
    private readonly PackSpecDetailVM _viewModel;
    
    public PackSpecDetailWindow(Guid? packSpecDetailId = null)
    {
      InitializeComponent();
      _viewModel = new PackSpecDetailVM(packSpecDetailId) { Window = this };
      this.DataContext = _viewModel;
      _viewModel.RequestClose += _viewModel_RequestClose;
    }

    private void _viewModel_RequestClose()
    {
      this.Close();
    }
}
