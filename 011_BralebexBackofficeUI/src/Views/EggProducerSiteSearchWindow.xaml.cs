/*
 * Modal egg producer site picker: the optional filter goes to EggProducerSiteSearchVM, and its
 * RequestClose event puts the chosen site id in Result and sets DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for EggProducerSiteSearchWindow.xaml
/// </summary>
public partial class EggProducerSiteSearchWindow : BackofficeWindow
{
    public Guid? Result;

    public EggProducerSiteSearchWindow(EggProducerSiteFilter? filter = null)
    {
        EggProducerSiteSearchVM viewModel = new EggProducerSiteSearchVM(filter)
        {
            Window = this
        };

        DataContext = viewModel;

        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Guid? result)
    {
        Result = result;
        // Setting DialogResult ends a ShowDialog call with this value, so a caller checks it
        // before trusting Result, which may be null.
        DialogResult = hasResult;
    }
}
