using System.Collections.ObjectModel;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using V22 = Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The mass-balance reconciliation of one finished production run (exploration v22): one
/// supply reconciliation per supply the grader took that day, with its batches, their inputs,
/// the grader's results and the packing flows. The reconciliation is kept as the run's RP
/// document, in draft until it is finalized (which locks the supplies), and read back whenever
/// the same day and grader are loaded.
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
    /// The user's edits of a supply: components by id, results and flows by code, allocations in
    /// their order. An RP document has no field for them, so they are kept as JSON in its supplier
    /// document reference, which an RP does not otherwise use.
    /// </summary>
    private sealed record SupplyEdits(
        Dictionary<Guid, (decimal AdjustmentQuantity, decimal ReferenceAverageWeightGrams, string AdjustmentReason)> Components,
        Dictionary<string, (decimal QuantityAdjustment, decimal MassAdjustmentKg, string AdjustmentReason, List<(decimal? ClassifierQuantity, AllocationOrigin Origin)> Allocations)> Results,
        Dictionary<string, (decimal IncidentQuantity, string IncidentReason)> Flows);

    private static readonly JsonSerializerOptions EditsJsonOptions = new() { IncludeFields = true };

    private readonly IEggGraderService _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
    private readonly IProductionRunService _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    private readonly IDocumentStatusService _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
    private readonly IBackofficeConfigurationService _backofficeConfigurationService = ServiceLocator.GetRequiredService<IBackofficeConfigurationService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private bool _isLoading;
    private (DateOnly Date, Guid EggGraderId)? _loadedKey;
    private Guid? _runId;
    private Document? _document;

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

            // One production run has at most one RP reconciliation.
            var documents = run?.Id is Guid runId ? await DocumentUtil.GetProductionReconciliationsAsync(_documentService, runId) : [];

            (_loadedKey, _runId, _document) = (key, run?.Id, documents.FirstOrDefault());
            var edits = string.IsNullOrEmpty(_document?.SupplierDocumentReference)
                ? null
                : JsonSerializer.Deserialize<Dictionary<Guid, SupplyEdits>>(_document.SupplierDocumentReference, EditsJsonOptions);
            foreach (var supply in Supplies)
            {
                if (edits?.GetValueOrDefault(supply.Id) is { } supplyEdits)
                    ApplyEdits(supply, supplyEdits);
            }

            SelectedSupply = Supplies.FirstOrDefault();
            ShowDocumentState();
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
    /// The loaded RP document's state: finished and closed documents are read-only.
    /// </summary>
    private void ShowDocumentState()
    {
        IsFinalized = _document?.DocumentStatusId == DocumentStatus.FinishedId || _document?.DocumentStatusId == DocumentStatus.ClosedId;
        if (IsFinalized)
            foreach (var supply in Supplies)
                supply.SetDocumentFinalized(true);
        HasDraft = _document is not null;
        HasUnsavedChanges = false;
    }

    [RelayCommand]
    public Task SaveDraft() => SaveDocumentAsync(false);

    /// <summary>
    /// Writes the loaded run's reconciliation as its RP document (a new one in the default RP
    /// series), in draft or finished, with the edits of each supply, and reads it back.
    /// </summary>
    private async Task SaveDocumentAsync(bool finalize)
    {
        if (_loadedKey is not { } key || _runId is not Guid runId || IsFinalized)
            return;

        try
        {
            _document ??= new Document
            {
                DocumentTypeId = DocumentType.RPId, Date = key.Date.ToDateTime(TimeOnly.MinValue), EggGraderId = key.EggGraderId, ProductionRunId = runId,
                SeriesId = (await _backofficeConfigurationService.GetDefaultSeriesAsync(DocumentType.RPId)
                    ?? throw new InvalidOperationException("Não existe série predefinida para o tipo de documento RP.")).Id
            };
            _document.DocumentStatus = await _documentStatusService.FindByCodeAsync(finalize ? DocumentStatus.FinishedCode : DocumentStatus.DraftCode)
                ?? throw new InvalidOperationException("Estado de documento não configurado.");
            _document.DocumentStatusId = _document.DocumentStatus.Id;
            _document.SupplierDocumentReference = JsonSerializer.Serialize(Supplies.ToDictionary(s => s.Id, TakeEdits), EditsJsonOptions);
            _document = await _documentService.FindByIdAsync(await _documentService.SaveDocumentAsync(_document), DocumentUtil.DocumentRPIncludes);
            ShowDocumentState();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Reconciliação da produção");
        }
    }

    private static SupplyEdits TakeEdits(V22.SupplyReconciliationVM supply) => new(
        supply.AllComponents.ToDictionary(c => c.Id, c => (c.AdjustmentQuantity, c.ReferenceAverageWeightGrams, c.AdjustmentReason)),
        supply.Results.DistinctBy(r => r.Code).ToDictionary(r => r.Code, r => (r.QuantityAdjustment, r.MassAdjustmentKg, r.AdjustmentReason,
            r.BatchAllocations.Select(a => (a.ClassifierQuantity, a.Origin)).ToList())),
        supply.IntermediateFlows.DistinctBy(f => f.ProductCode).ToDictionary(f => f.ProductCode, f => (f.IncidentQuantity, f.IncidentReason)));

    /// <summary>
    /// Puts the saved edits back on the same supply built again from the run.
    /// </summary>
    private static void ApplyEdits(V22.SupplyReconciliationVM loaded, SupplyEdits edits)
    {
        var (components, results, flows) = edits;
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
    }

    [RelayCommand]
    public async Task FinalizeReconciliation()
    {
        var blocked = Supplies.FirstOrDefault(s => !s.CanFinalize);
        if (blocked is not null)
        {
            _messageDialogService.ShowError($"O fornecimento {blocked.SupplierDetailText} ainda tem problemas por resolver.", "Reconciliação da produção");
            return;
        }

        await SaveDocumentAsync(true);
    }

    /// <summary>
    /// The user chose to drop the changes: they no longer count as unsaved.
    /// </summary>
    public void AcceptDiscardedChanges()
    {
        HasUnsavedChanges = false;
    }
}
