using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Client.Wpf.BackofficeWindows;
/// <summary>
/// Interaction logic for ProductSearchWindow.xaml
/// </summary>
public partial class ProductSearchWindow : BackofficeWindow
{
    /// <summary>
    /// The selected product. Null for no selection or the window being cancelled.
    /// </summary>
    public Product Result;

    public ProductSearchWindow(ProductFilter filter = null, Location stockLocation = null, Guid? defaultProductTypeId = null)
    {
        // Each argument is optional. Null hands the view model no filter, no stock location or no
        // default product type.
        var vm = new ProductSearchVM(filter, stockLocation, defaultProductTypeId);
        DataContext = vm;
        // Subscribing before InitializeComponent means any close request raised during XAML
        // loading still reaches the handler.
        vm.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Product result)
    {
        Result = result;
        // Result is set before DialogResult, because setting DialogResult closes a modal window
        // and the caller then reads Result.
        DialogResult = hasResult;
    }
}
