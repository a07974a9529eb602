using System.Windows;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Shows where the stock of one product of the production plan lies, by packaging and lot.
/// </summary>
public partial class ProductionPlanMapDetailDialog : TerminalDialog
{
    private readonly ProductionPlanMapDetailViewModel _viewModel;

    public ProductionPlanMapDetailDialog(ProductionPlanMapDetailViewModel viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
        Loaded += ProductionPlanMapDetailDialog_Loaded;
    }

    private async void ProductionPlanMapDetailDialog_Loaded(object sender, RoutedEventArgs e) =>
        await _viewModel.EnsureInitializedAsync();
}
