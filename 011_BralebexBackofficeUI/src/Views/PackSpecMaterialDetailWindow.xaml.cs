/*
 * Despite the Window suffix, this behaves like the other detail dialogs. It builds
 * PackSpecMaterialDetailVM from the level and optional material, then maps RequestClose onto
 * Result and DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class PackSpecMaterialDetailWindow : BackofficeWindow
{
    public PackSpecMaterial Result;
    private readonly PackSpecMaterialDetailVM _viewModel;

    public PackSpecMaterialDetailWindow(PackSpecLevel packSpecLevel, PackSpecMaterial packSpecMaterial = null)
    {
      InitializeComponent();
      _viewModel = new PackSpecMaterialDetailVM(packSpecLevel, packSpecMaterial) { Window = this };
      this.DataContext = _viewModel;
      _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, PackSpecMaterial result)
    {
      Result = result;
      // Setting DialogResult throws InvalidOperationException unless the window was opened with
      // ShowDialog, so callers must open it modally.
      DialogResult = hasResult;
    }
}
