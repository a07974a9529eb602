/*
 * Partial view model that keeps a reconciliation document's screen in sync as the document and
 * selections change. Edits to supplies go through SupplyChanged, which flags unsaved work and
 * re-raises notifications for every derived day-level property and the editing commands. Changing
 * the date or grader starts a versioned asynchronous reload, unless loading is suppressed.
 * Finalizing pushes the read-only state down to each supply before refreshing the rest. It also
 * holds the save step, the error dialog and private records used to carry data between other parts
 * of the class.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.UI.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class DocumentRPDetailVM : ObservableObject
{
    private async Task PersistReconciliationDocumentAsync(Document document)
    {
        var savedId = await _documentService.SaveDocumentAsync(document);
        // Only a document with no Id yet takes the returned one; an existing Id is kept. Document
        // is assigned after this so listeners see the final Id.
        document.Id ??= savedId;
        Document = document;
    }

    private void ShowOperationError(Exception exception, string operation)
    {
        _logger.LogError(exception, "Erro ao {Operation}", operation);

        var messages = new List<string>();
        // Walks the inner-exception chain, outermost first. A wrapper with one inner exception
        // gives two lines in the dialog.
        for (var ex = exception; ex is not null; ex = ex.InnerException)
            messages.Add(ex.Message);

        _messageDialogService.ShowError(
            $"Erro ao {operation}: {string.Join(Environment.NewLine, messages)}",
            "Erro");
    }

    private void SupplyChanged()
    {
        // The unsaved flag is not raised during loading or once finalized, but the notifications
        // below run in every case.
        if (!_isLoading && !IsFinalized) HasUnsavedChanges = true;
        NotifyRootCalculations();
        NotifyCommandStates();
    }

    /// <summary>
    /// These properties are computed from the supplies, so the view has to be told each time they
    /// may have changed.
    /// </summary>
    private void NotifyRootCalculations()
    {
        OnPropertyChanged(nameof(ReconciledSupplyCount));
        OnPropertyChanged(nameof(ReconciledSupplySummary));
        OnPropertyChanged(nameof(SuppliesRequiringAttention));
        OnPropertyChanged(nameof(DayAbsoluteCountVariance));
        OnPropertyChanged(nameof(DayTotalComponentQuantity));
        OnPropertyChanged(nameof(DayTotalAllocatedOutputQuantity));
        OnPropertyChanged(nameof(DayCountBalanceDifference));
        OnPropertyChanged(nameof(DayTotalResultQuantity));
        OnPropertyChanged(nameof(DayGraderCountDifference));
        OnPropertyChanged(nameof(DayCategoryIssueCount));
        OnPropertyChanged(nameof(DayCountBalanceForeground));
        OnPropertyChanged(nameof(DayGraderCountForeground));
        OnPropertyChanged(nameof(DayCategoryReconciliationText));
        OnPropertyChanged(nameof(DayCategoryReconciliationForeground));
        OnPropertyChanged(nameof(HasOpenProductionBatches));
        OnPropertyChanged(nameof(OpenProductionBatchCount));
        OnPropertyChanged(nameof(CanFinalizeDocument));
        OnPropertyChanged(nameof(DayStatusText));
        OnPropertyChanged(nameof(DayVarianceText));
        OnPropertyChanged(nameof(DayStatusBackground));
        OnPropertyChanged(nameof(DayStatusForeground));
        OnPropertyChanged(nameof(DayStatusBorder));
    }

    private void NotifyCommandStates()
    {
        AddComponentCommand.NotifyCanExecuteChanged();
        RemoveComponentCommand.NotifyCanExecuteChanged();
        SaveDraftCommand.NotifyCanExecuteChanged();
        FinalizeReconciliationCommand.NotifyCanExecuteChanged();
    }

    partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
    {
        // A date change with no grader selected starts no load.
        if (_suppressSelectionLoad || SelectedEggGrader is null) return;
        // Each selection change takes a new, higher version number that is passed to the load.
        int version = ++_selectionLoadVersion;
        _ = LoadAsync(oldValue, version);
    }

    partial void OnSelectedEggGraderChanged(EggGrader? oldValue, EggGrader? newValue)
    {
        // Clearing the grader to null starts no load.
        if (_suppressSelectionLoad || newValue is null) return;
        int version = ++_selectionLoadVersion;
        _ = LoadAsync(oldValue, version);
    }

    partial void OnSelectedSupplyChanged(SupplyReconciliationVM? oldValue, SupplyReconciliationVM? newValue)
    {
        // A component belongs to a batch, so it is cleared when the supply changes.
        SelectedComponent = null;
        // Becomes null when there is no supply or the supply has no batches; the same holds for
        // the result below.
        SelectedBatch = newValue?.ProductionBatches.FirstOrDefault();
        SelectedResult = newValue?.Results.FirstOrDefault();
        LastActionMessage = newValue is null ? "Nenhum estabelecimento selecionado." : $"Estabelecimento selecionado: {newValue.SupplierName}.";
        NotifyCommandStates();
    }

    partial void OnSelectedBatchChanged(ProductionBatchReconciliationVM? oldValue, ProductionBatchReconciliationVM? newValue)
    {
        SelectedComponent = null;
        NotifyCommandStates();
    }

    partial void OnSelectedComponentChanged(ProductionComponentVM? oldValue, ProductionComponentVM? newValue)
    {
        // Only the remove command depends on the selected component, so it is the only command
        // refreshed here.
        RemoveComponentCommand.NotifyCanExecuteChanged();
    }

    partial void OnIsFinalizedChanged(bool oldValue, bool newValue)
    {
        // Each supply gets the new flag first, so IsEditable and the recalculated values read its
        // updated state.
        foreach (var supply in Supplies)
            supply.SetDocumentFinalized(newValue);

        OnPropertyChanged(nameof(IsEditable));
        NotifyRootCalculations();
        NotifyCommandStates();
    }

    private sealed record ProductionProvenanceGroup(Guid EggProducerSiteId, string EggProducerCode, Guid? EggProductionSystemId, IReadOnlyList<ProductionBatch> ProductionBatches, IReadOnlyList<ProductionRunSupply> ProductionRunSupplies, IReadOnlyList<Location> Pavilions);
    /// <summary>
    /// DisplayRegisteredQuantity is optional and defaults to null.
    /// </summary>
    private sealed record AllocationSeed(ProductionBatchReconciliationVM Batch, decimal RegisteredQuantity, decimal QuantityAdjustment, decimal? DisplayRegisteredQuantity = null);
    private sealed record ResultPersistenceInfo(Guid? ProductionRunSupplyId, Product Product, EggSize EggSize, DocumentLineType LineType, IReadOnlyDictionary<Guid, decimal> RegisteredQuantityByBatch, Product? BreakageProduct);
}
