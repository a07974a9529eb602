using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Terminal search of egg origins; Result holds the chosen origin once ShowDialog returns true.
/// </summary>
public partial class EggProducerSearchDialog : TerminalDialog
{
    public EggOrigin? Result;

    public EggProducerSearchDialog(Guid? eggProductionSystemId = null, EggProducerTypeCode? eggProducerType = null, List<Guid>? eligibleEggProducerIds = null)
    {
        var viewModel = new EggProducerSearchViewModel(eggProductionSystemId, eggProducerType, eligibleEggProducerIds);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, EggOrigin? result)
    {
        // Result is set before DialogResult, which closes the dialog.
        Result = result;
        DialogResult = hasResult;
    }
}
