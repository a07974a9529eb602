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
/// supply reconciliation per supply the grader took that day, with its batches, their inputs,
/// the grader's results and the packing flows. Everything is held in memory: a saved draft
/// (and a finalization, which locks the supplies) is kept for the rest of the session and put
/// back whenever the same day and grader are loaded.
/// </summary>
public partial class ProductionMassBalanceReconciliation22VM : ObservableObject
{
    private static readonly string[] RunIncludes =
    [
        "ProductionRunSupplies",
        "ProductionRunSupplies.Supplier",
        "ProductionRunSupplies.EggProductionSystem",
        "ProductionRunSupplies.Pavillion",
        "ProductionRunSupplies.ProductionRunSupplyStatus",
        "ProductionRunSupplies.Lot",
        "ProductionRunSupplies.ProductionRunSupplyBatches",
        "ProductionBatches",
        "ProductionRunProducts.Product",
        "ProductionRunProducts.ProductPackaging",
        "ProductionRunProducts.ProductionRunProductBatches"
    ];

    /// <summary>
    /// The drafts saved in this session, by day and grader: the edits of each supply, by supply
    /// id, and whether the reconciliation was finalized.
    /// </summary>
    private static readonly Dictionary<(DateOnly Date, Guid EggGraderId), Draft> Drafts = [];

    private sealed record Draft(Dictionary<Guid, Action<V22.SupplyReconciliationVM>> Edits, bool IsFinalized);

    private readonly IEggGraderService _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
    private readonly IProductionRunService _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private bool _isLoading;
    private (DateOnly Date, Guid EggGraderId)? _loadedKey;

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
            var key = (DateOnly.FromDateTime(SelectedDate), eggGraderId);
            var run = await _productionRunService.FindFinishedByDateAndEggGraderAsync(key.Item1, eggGraderId, RunIncludes);
            foreach (var supply in (run?.ProductionRunSupplies ?? []).OrderBy(s => s.SortOrder))
                Supplies.Add(BuildSupply(run!, supply));

            _loadedKey = key;
            var draft = Drafts.GetValueOrDefault(key);
            foreach (var supply in Supplies)
            {
                if (draft?.Edits.GetValueOrDefault(supply.Id) is { } edits)
                    edits(supply);
                if (draft?.IsFinalized == true)
                    supply.SetDocumentFinalized(true);
            }

            SelectedSupply = Supplies.FirstOrDefault();
            IsFinalized = draft?.IsFinalized == true;
            HasDraft = draft is not null;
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

    /// <summary>
    /// One supply of the run with its batches, its inputs, the grader's results for those batches
    /// and the packing flow of each product. The run records the supply's infeed for the supply
    /// as a whole: it is registered on its first batch and moved between batches by adjustment.
    /// A batch's outputs count for every supply fed into it. No mass is recorded: the reference
    /// average weights are entered in the reconciliation.
    /// </summary>
    private V22.SupplyReconciliationVM BuildSupply(ProductionRun run, ProductionRunSupply runSupply)
    {
        var supply = new V22.SupplyReconciliationVM(
            runSupply.Id ?? Guid.NewGuid(),
            runSupply.Supplier?.Code ?? string.Empty,
            runSupply.Supplier?.Name ?? string.Empty,
            runSupply.EggProducerCode ?? string.Empty,
            runSupply.EggProductionSystem?.Name ?? string.Empty,
            runSupply.Pavillion?.Name ?? string.Empty,
            runSupply.LayDate?.ToString("dd/MM/yyyy") ?? string.Empty,
            string.Empty,
            runSupply.ProductionRunSupplyStatus?.Name ?? string.Empty,
            runSupply.MobaId,
            run.StartDateTime,
            run.EndDateTime ?? run.StartDateTime,
            () => { if (!_isLoading && !IsFinalized) HasUnsavedChanges = true; });

        var supplyBatches = (runSupply.ProductionRunSupplyBatches ?? [])
            .Select(supplyBatch => (SupplyBatch: supplyBatch, Batch: run.ProductionBatches?.FirstOrDefault(b => b.Id == supplyBatch.ProductionBatchId)!))
            .Where(x => x.Batch is not null)
            .OrderBy(x => x.Batch.StartDateTime)
            .ToList();
        foreach (var (supplyBatch, batch) in supplyBatches)
        {
            var batchReconciliation = new V22.ProductionBatchReconciliationVM(batch.Id!.Value, batch.BatchCode, batch.TradeLotCode,
                batch.LayDate ?? batch.ProductionDate, batch.StartDateTime);
            batchReconciliation.Components.Add(new V22.ProductionComponentVM(supplyBatch.Id!.Value, supply.Id, ProductionComponentKind.DirectFeed,
                runSupply.Supplier?.Name ?? runSupply.EggProducerCode ?? string.Empty, runSupply.Lot?.Code ?? batch.TradeLotCode,
                "Alimentação da classificadora", supplyBatch == supplyBatches[0].SupplyBatch ? runSupply.Quantity : 0,
                0, 0, false, 0, string.Empty, supply.RefreshCalculations));
            supply.ProductionBatches.Add(batchReconciliation);
        }

        foreach (var product in run.ProductionRunProducts ?? [])
        {
            var eggsPerUnit = product.ProductPackaging?.Quantity ?? 1;
            var quantities = supplyBatches
                .Select(x => (x.Batch, (product.ProductionRunProductBatches ?? []).Where(pb => pb.ProductionBatchId == x.Batch.Id).Sum(pb => pb.Quantity) * eggsPerUnit))
                .ToList();
            if (quantities.All(x => x.Item2 == 0))
                continue;

            // The grader packs straight into the product's packaging: its packing flow is the last stage.
            var result = AddResult(supply, product.Product?.Reference ?? string.Empty, product.Product?.Name ?? string.Empty,
                ProductionResultKind.ConfiguredSize, quantities, AllocationOrigin.Machine);
            supply.IntermediateFlows.Add(new V22.IntermediateStockFlowVM(result.Code, result.Name, IntermediateStockStage.SecondaryPackaging,
                0, () => result.AcceptedQuantity, result.MachineQuantity, 0, 0, () => result.AverageWeightGrams,
                product.ProductPackaging?.Name ?? string.Empty, string.Empty, supply.RefreshCalculations));
        }

        AddResult(supply, "DIRTY", "Sujos", ProductionResultKind.Dirty,
            supplyBatches.Select(x => (x.Batch, x.SupplyBatch.DirtyQuantity)).ToList(), AllocationOrigin.Registered);
        AddResult(supply, "CRACKED", "Fissurados", ProductionResultKind.Cracked,
            supplyBatches.Select(x => (x.Batch, x.SupplyBatch.CrackedQuantity)).ToList(), AllocationOrigin.Registered);

        supply.RefreshCalculations();
        return supply;
    }

    /// <summary>
    /// A result of the supply with its quantity in each batch, allocated to those batches.
    /// </summary>
    private static V22.ProductionResultVM AddResult(V22.SupplyReconciliationVM supply, string code, string name, ProductionResultKind kind,
        List<(ProductionBatch Batch, decimal Quantity)> quantities, AllocationOrigin origin)
    {
        var result = new V22.ProductionResultVM(code, name, kind, quantities.Sum(x => x.Quantity), 0,
            supply.GetConfiguredOutputForBatch, supply.RefreshCalculations);
        foreach (var (batch, quantity) in quantities)
        {
            var allocation = new V22.BatchResultAllocationVM(batch.Id!.Value, batch.BatchCode, code, name, kind, quantity, quantity,
                origin, result.RefreshCalculations);
            result.BatchAllocations.Add(allocation);
            supply.ProductionBatches.First(b => b.Id == batch.Id).OutputAllocations.Add(allocation);
        }

        supply.Results.Add(result);
        return result;
    }

    /// <summary>
    /// Keeps the edits of the loaded day and grader for this session; loading them again puts
    /// the edits back on the supplies built from the run.
    /// </summary>
    [RelayCommand]
    public void SaveDraft()
    {
        if (_loadedKey is not { } key)
            return;

        Drafts[key] = new Draft(Supplies.ToDictionary(s => s.Id, TakeEdits), IsFinalized);
        HasDraft = true;
        HasUnsavedChanges = false;
    }

    /// <summary>
    /// The user's edits of a supply, as an action that puts them on the same supply built again:
    /// components by id, results and flows by code, allocations in their order.
    /// </summary>
    private static Action<V22.SupplyReconciliationVM> TakeEdits(V22.SupplyReconciliationVM supply)
    {
        var components = supply.AllComponents.ToDictionary(c => c.Id, c => (c.AdjustmentQuantity, c.ReferenceAverageWeightGrams, c.AdjustmentReason));
        var results = supply.Results.DistinctBy(r => r.Code).ToDictionary(r => r.Code, r => (r.QuantityAdjustment, r.MassAdjustmentKg, r.AdjustmentReason,
            r.BatchAllocations.Select(a => (a.ClassifierQuantity, a.Origin)).ToList()));
        var flows = supply.IntermediateFlows.DistinctBy(f => f.ProductCode).ToDictionary(f => f.ProductCode, f => (f.IncidentQuantity, f.IncidentReason));

        return loaded =>
        {
            foreach (var component in loaded.AllComponents.Where(c => components.ContainsKey(c.Id)))
                (component.AdjustmentQuantity, component.ReferenceAverageWeightGrams, component.AdjustmentReason) = components[component.Id];
            foreach (var result in loaded.Results.Where(r => results.ContainsKey(r.Code)))
            {
                (result.QuantityAdjustment, result.MassAdjustmentKg, result.AdjustmentReason, var allocations) = results[result.Code];
                foreach (var (allocation, (quantity, origin)) in result.BatchAllocations.Zip(allocations))
                    allocation.SetClassifierQuantity(quantity ?? 0, origin);
            }
            foreach (var flow in loaded.IntermediateFlows.Where(f => flows.ContainsKey(f.ProductCode)))
                (flow.IncidentQuantity, flow.IncidentReason) = flows[flow.ProductCode];
        };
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
        SaveDraft();
    }

    /// <summary>
    /// The user chose to drop the changes: they no longer count as unsaved.
    /// </summary>
    public void AcceptDiscardedChanges()
    {
        HasUnsavedChanges = false;
    }
}
