/*
 * Detail window for one egg size. It builds EggSizeDetailVM from the given id and binds it. The
 * window closes when the view model raises RequestClose or when CancelClick runs, and it returns
 * no result to its opener.
 */
using System;
using System.Windows;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class EggSizeDetailWindow : BackofficeWindow
{
    private readonly EggSizeDetailVM _viewModel;
    
    public EggSizeDetailWindow(Guid eggSizeId)
    {
      InitializeComponent();
      _viewModel = new EggSizeDetailVM(eggSizeId) { Window = this };
      this.DataContext = _viewModel;
      _viewModel.RequestClose += _viewModel_RequestClose;
    }

    /// <summary>
    /// Plain Close rather than DialogResult, so this window can also be shown modelessly.
    /// </summary>
    private void _viewModel_RequestClose()
    {
      this.Close();
    }

    private void CancelClick(object sender, RoutedEventArgs e)
    {
      this.Close();
    }
}
