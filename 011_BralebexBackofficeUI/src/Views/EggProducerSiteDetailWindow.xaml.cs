/*
 * Modal editor for an egg producer site: the optional site id, type code and fast flag go to
 * EggProducerSiteDetailVM. When the view model raises RequestClose it reports a success flag and a
 * site id, which the handler stores in Result and DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Enums;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for EggProducerSiteDetailWindow.xaml
/// </summary>
public partial class EggProducerSiteDetailWindow : BackofficeWindow
{
    public Guid? Result;

    private readonly EggProducerSiteDetailVM _viewModel;

    public EggProducerSiteDetailWindow(Guid? eggProducerSiteId = null,
                                       EggProducerTypeCode? eggProducerTypeCode = null,
                                       Boolean fast = false)
    {
        InitializeComponent();

        _viewModel = new EggProducerSiteDetailVM(eggProducerSiteId,
                                                 eggProducerTypeCode,
                                                 fast)
        {
            Window = this
        };
        DataContext = _viewModel;

        _viewModel.RequestClose += _viewModel_RequestClose;
    }

    private void _viewModel_RequestClose(bool ok, Guid? eggProducerSiteId)
    {
        Result = eggProducerSiteId;
        // Either value closes a window opened with ShowDialog: true makes ShowDialog return true,
        // and false makes it return false, with Result still holding whatever id the view model
        // passed.
        DialogResult = ok;
    }
}
