using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using V22 = Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The mass-balance reconciliation of one finished production run (exploration v22): one
/// supply reconciliation per supply the grader took that day. Everything is held in memory:
/// a draft is kept only while the window is open, and finalizing locks the supplies.
/// </summary>
public partial class ProductionMassBalanceReconciliation22VM : ObservableObject
{
    private static readonly string[] RunIncludes =
    [
        "ProductionRunSupplies",
        "ProductionRunSupplies.Supplier",
        "ProductionRunSupplies.EggProductionSystem",
        "ProductionRunSupplies.Pavillion",
        "ProductionRunSupplies.ProductionRunSupplyStatus"
    ];

    private readonly IEggGraderService _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
    private readonly IProductionRunService _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private bool _isLoading;

    public ObservableCollection<EggGrader> EggGraders { get; } = [];
    public ObservableCollection<V22.SupplyReconciliationVM> Supplies { get; } = [];

    [ObservableProperty]
    private DateTime selectedDate = DateTime.Today;

    [ObservableProperty]
    private EggGrader? selectedEggGrader;

    [ObservableProperty]
    private V22.SupplyReconciliationVM? selectedSupply;

    [ObservableProperty]
    private bool hasUnsavedChanges;

    [ObservableProperty]
    private bool isFinalized;

    [ObservableProperty]
    private bool hasDraft;

    public ProductionMassBalanceReconciliation22VM()
    {
        _ = InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            foreach (var eggGrader in await _eggGraderService.GetAllAsync())
                EggGraders.Add(eggGrader);
            SelectedEggGrader = EggGraders.FirstOrDefault();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Reconciliação da produção");
        }
    }

    [RelayCommand]
    public async Task Load()
    {
        if (SelectedEggGrader?.Id is not Guid eggGraderId)
            return;

        _isLoading = true;
        try
        {
            Supplies.Clear();
            var run = await _productionRunService.FindFinishedByDateAndEggGraderAsync(DateOnly.FromDateTime(SelectedDate), eggGraderId, RunIncludes);
            foreach (var supply in (run?.ProductionRunSupplies ?? []).OrderBy(s => s.SortOrder))
            {
                Supplies.Add(new V22.SupplyReconciliationVM(
                    supply.Id ?? Guid.NewGuid(),
                    supply.Supplier?.Code ?? string.Empty,
                    supply.Supplier?.Name ?? string.Empty,
                    supply.EggProducerCode ?? string.Empty,
                    supply.EggProductionSystem?.Name ?? string.Empty,
                    supply.Pavillion?.Name ?? string.Empty,
                    supply.LayDate?.ToString("dd/MM/yyyy") ?? string.Empty,
                    string.Empty,
                    supply.ProductionRunSupplyStatus?.Name ?? string.Empty,
                    supply.MobaId,
                    run!.StartDateTime,
                    run.EndDateTime ?? run.StartDateTime,
                    () => { if (!_isLoading && !IsFinalized) HasUnsavedChanges = true; }));
            }

            SelectedSupply = Supplies.FirstOrDefault();
            IsFinalized = false;
            HasDraft = false;
            HasUnsavedChanges = false;
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Reconciliação da produção");
        }
        finally
        {
            _isLoading = false;
        }
    }

    [RelayCommand]
    public void SaveDraft()
    {
        HasDraft = true;
        HasUnsavedChanges = false;
    }

    [RelayCommand]
    public void FinalizeReconciliation()
    {
        var blocked = Supplies.FirstOrDefault(s => !s.CanFinalize);
        if (blocked is not null)
        {
            _messageDialogService.ShowError($"O fornecimento {blocked.SupplierDetailText} ainda tem problemas por resolver.", "Reconciliação da produção");
            return;
        }

        foreach (var supply in Supplies)
            supply.SetDocumentFinalized(true);
        IsFinalized = true;
        HasUnsavedChanges = false;
    }

    /// <summary>
    /// The user chose to drop the changes: they no longer count as unsaved.
    /// </summary>
    public void AcceptDiscardedChanges()
    {
        HasUnsavedChanges = false;
    }
}
