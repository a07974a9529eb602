/*
 * Edits a product-to-handling-unit-type mapping. The optional existing mapping goes to the view
 * model, and the edited mapping comes back in Result when the view model raises RequestClose.
 */
using System.Windows;
using System.Windows.Controls;

using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class ProductHandlingUnitTypeMappingDetailDialog : BackofficeWindow
{
    /// <summary>
    /// Assigned only in ViewModel_RequestClose, so it stays null if the window is closed any other
    /// way.
    /// </summary>
    public ProductHandlingUnitTypeMapping Result;
    private readonly ProductHandlingUnitTypeMappingDetailVM _viewModel;

    public ProductHandlingUnitTypeMappingDetailDialog(ProductHandlingUnitTypeMapping? productHandlingUnitTypeMapping = null)
    {
        InitializeComponent();

        _viewModel = new ProductHandlingUnitTypeMappingDetailVM(productHandlingUnitTypeMapping) { Window = this };
        DataContext = _viewModel;

        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, ProductHandlingUnitTypeMapping result)
    {
        Result = result;
        // Result is set before this line because assigning DialogResult closes a dialog shown with
        // ShowDialog.
        DialogResult = hasResult;
    }
}
