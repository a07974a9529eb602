using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The bound state of the production reconciliation (RP) window that the other parts of this
/// class read and write.
/// </summary>
public partial class DocumentRPDetailVM
{
    [ObservableProperty]
    private DateTime selectedDate = DateTime.Today;

    [ObservableProperty]
    private EggGrader? selectedEggGrader;

    [ObservableProperty]
    private SupplyReconciliationVM? selectedSupply;

    [ObservableProperty]
    private ProductionBatchReconciliationVM? selectedBatch;

    [ObservableProperty]
    private ProductionComponentVM? selectedComponent;

    [ObservableProperty]
    private bool isFinalized;
}
