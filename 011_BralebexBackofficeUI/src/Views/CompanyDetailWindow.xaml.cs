/*
 * Hosts a company detail view: it builds a new CompanyDetailVM, gives it a back-reference to this
 * window, binds it as DataContext and closes the window when the view model raises RequestClose.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using Notification.Wpf.Controls;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for CompanyDetailWindow.xaml
/// </summary>
public partial class CompanyDetailWindow : BackofficeWindow
{
    private readonly CompanyDetailVM _viewModel;

    public CompanyDetailWindow()
    {
        InitializeComponent();

        _viewModel = new CompanyDetailVM()
        {
            Window = this
        };
        DataContext = _viewModel;

        _viewModel.RequestClose += Close;
    }
}
