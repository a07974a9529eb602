using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "production": the grader's production run, with the view model the container
/// gives.
/// </summary>
public partial class ProductionRunView : UserControl
{
    private readonly ProductionRunViewModel _viewModel;

    public ProductionRunView(ProductionRunViewModel viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        DataContext = _viewModel;
        Loaded += ProductionRunView_Loaded;
    }

    private async void ProductionRunView_Loaded(object sender, RoutedEventArgs e) =>
        await _viewModel.EnsureInitializedAsync();
}
