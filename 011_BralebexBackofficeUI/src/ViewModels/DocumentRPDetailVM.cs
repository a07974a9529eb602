/*
 * Backs the production reconciliation (RP) document window. It loads the reference data the
 * document needs, then loads or prepares the reconciliation for the selected date and egg grader,
 * and lets the user add or remove manual stock components, save a draft, finalize or cancel. Loads
 * triggered by a selection change run one at a time through _selectionLoadGate and are checked
 * against _selectionLoadVersion, so a request that a newer one has overtaken is skipped. When a
 * load fails or the user declines it, the previous selection is put back. LoadReconciliationAsync
 * clears every per-document lookup map before rebuilding the supplies, so _componentPersistence,
 * _resultPersistence and the batch maps always describe the document that was loaded last.
 */
using System.Diagnostics.CodeAnalysis;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Core.Util;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Text.Json;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core;
using Bralebex.Events;
using Bralebex.Reporting.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Microsoft.Extensions.Logging;
namespace Bralebex.Backoffice.UI.ViewModels;
public partial class DocumentRPDetailVM : ObservableObject
{
    #region Internal

    /// <summary>
    /// Starts four lookups at once and awaits them together, then checks each result in a fixed
    /// order, so the first error raised is the first missing item in that order. The RP type must
    /// also be configured as ProductionReconciliation.
    /// </summary>
    private async Task RefreshPersistenceMetadataAsync()
    {
        var documentTypesTask = _documentTypeService.GetAllAsync();
        var draftStatusTask = _documentStatusService.FindByCodeAsync("draft");
        var finishedStatusTask = _documentStatusService.FindByCodeAsync("finished");
        var productionLocationTask = _locationService.FindByIdAsync(Location.ProductionId);
        var industryEggLotTypeTask = _lotTypeService.FindByIdAsync(LotType.IndustryEggId);

        await Task.WhenAll(
            documentTypesTask,
            draftStatusTask,
            finishedStatusTask,
            productionLocationTask,
            industryEggLotTypeTask);

        var types = await documentTypesTask;
        // SingleOrDefault also throws when more than one document type has the code RP, so the
        // code must be unique.
        _reconciliationDocumentType = types.SingleOrDefault(x => x.Code == "RP")
            ?? throw new Exception("Tipo de documento RP não configurado");

        if (_reconciliationDocumentType.OperationType != OperationType.ProductionReconciliation)
        {
            throw new Exception("O tipo de documento RP deve estar configurado como reconciliação de produção");
        }

        _draftDocumentStatus = await draftStatusTask
            ?? throw new Exception("Estado de documento rascunho não configurado");

        _finishedDocumentStatus = await finishedStatusTask
            ?? throw new Exception("Estado de documento finalizado não configurado");

        // This location lookup is not part of the concurrent batch above; it starts only after the
        // other lookups have finished.
        _breakageLossLocation = await _locationService.FindByIdAsync(Location.BreakageLossId)
            ?? throw new Exception("Local virtual BRKGE_LOSS não configurado");

        _productionLocation = await productionLocationTask
            ?? throw new Exception("Local virtual PRODUCTION não configurado");

        _industryEggLotType = await industryEggLotTypeTask
            ?? throw new Exception("Tipo de lote de ovos de indústria não configurado");
    }

    private async Task RefreshEggSizesAsync()
    {
        var eggSizes = await _eggSizeService.GetAllAsync();

        // Heaviest size class comes first, and ties are broken by code. For example, sizes with
        // MinWeight 73 and 63 are listed as 73 then 63.
        _eggSizes = eggSizes
            .OrderByDescending(x => x.MinWeight)
            .ThenBy(x => x.Code)
            .ToList();
    }

    private async Task RefreshUomsAsync()
    {
        var uoms = await _uomService.GetAllAsync();
        // Only units of type Global are kept for conversions in this window.
        _uoms = uoms.Where(x => x.UomType == UomType.Global).ToList();

        // All returns true on an empty list, so having no Global units throws as well. A single
        // unit with a positive factor is enough to pass.
        if (_uoms.All(x => x.Factor <= 0))
        {
            throw new InvalidOperationException("A unidade base não está configurada.");
        }
    }

    private async Task RefreshReconciliationProductsAsync()
    {
        // Normal raw egg products are active, of raw egg type, grade A and without defect.
        // AddComponent narrows this list further by the batch's production system.
        var rawEggProductsTask = _productService.GetAllAsync(filter: new ProductFilter
        {
            IsActive = true,
            ProductTypeIds = [ProductType.RawEggId],
            EggGradeIds = [EggGrade.AId],
            HasDefect = false
        }, includes: ProductUtil.MinimalIncludes);

        var rawEggProductsWithDefectTask = _productService.GetRawEggProductsWithDefectAsync(
            eggProductionSystemId: null,
            eggDefectId: null,
            includes: ProductUtil.MinimalIncludes);

        await Task.WhenAll(rawEggProductsTask, rawEggProductsWithDefectTask);

        _rawEggProducts = await rawEggProductsTask;
        _rawEggProductsWithDefect = await rawEggProductsWithDefectTask;
    }

    private async Task RefreshEggGradersAsync()
    {
        var eggGraders = await _eggGraderService.GetAllAsync();

        // EggGraders is cleared and refilled inside the UI-thread callback. The awaited completed
        // task only gives the async lambda something to await.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            EggGraders.Clear();

            foreach (var eggGrader in eggGraders)
            {
                EggGraders.Add(eggGrader);
            }
            await Task.CompletedTask;
        });
    }

    /// <summary>
    /// Handles a load caused by a date change. If a newer request has changed _selectionLoadVersion
    /// while this one waited on the gate, it returns without loading. If the load is declined or
    /// throws and this is still the latest request, SelectedDate goes back to oldDate. The finally
    /// block releases the gate on every path, including the early return.
    /// </summary>
    private async Task LoadAsync(DateTime oldDate, int requestVersion)
    {
        var loaded = false;

        await _selectionLoadGate.WaitAsync();

        try
        {
            if (requestVersion != _selectionLoadVersion)
            {
                return;
            }
        
            loaded = await LoadAsync();
        }
        catch (Exception e)
        {
            ShowOperationError(e, "carregar a reconciliação");
        }
        finally
        {
            if (!loaded && requestVersion == _selectionLoadVersion)
            {
                RestoreSelection(() => SelectedDate = oldDate);
            }
            _selectionLoadGate.Release();
        }
    }

    /// <summary>
    /// Same flow as the date overload, but it restores the previously selected egg grader instead
    /// of the date.
    /// </summary>
    private async Task LoadAsync(EggGrader? oldEggGrader, int requestVersion)
    {
        var loaded = false;

        await _selectionLoadGate.WaitAsync();

        try
        {
            if (requestVersion != _selectionLoadVersion)
            {
                return;
            }
        
            loaded = await LoadAsync();
        }
        catch (Exception e)
        {
            ShowOperationError(e, "carregar a reconciliação");
        }
        finally
        {
            if (!loaded && requestVersion == _selectionLoadVersion)
            {
                RestoreSelection(() => SelectedEggGrader = oldEggGrader);
            }
            _selectionLoadGate.Release();
        }
    }

    private void RestoreSelection(Action restore)
    {
        // The flag is raised only while the restoring assignment runs, so a selection handler that
        // checks it can skip starting another load. The finally block lowers it again even if
        // restore throws.
        _suppressSelectionLoad = true;

        try
        {
            restore();
        }
        finally
        {
            _suppressSelectionLoad = false;
        }
    }
    
    private async Task<bool> LoadAsync()
    {
        // With no document open there is nothing to lose, so the reload goes ahead without asking
        // the user.
        if (Document != null && !ConfirmUnsavedChanges())
        {
            return false; // NÃO faz reload
        }

        await LoadReconciliationAsync();
        // Clears the flag also on the path where LoadReconciliationAsync finds no production run
        // and returns without resetting it.
        HasUnsavedChanges = false;
        return true;
    }

    [RelayCommand]
    private void Cancel()
    {
        // Closes the window only once the user has accepted losing any unsaved changes.
        if (!ConfirmUnsavedChanges())
        {
            return;
        }

        RequestClose?.Invoke();
    }

    /// <summary>
    /// Cancels the stored reconciliation, moving it to its type's cancel status as the other
    /// document windows do, and closes the window.
    /// </summary>
    [RelayCommand]
    private async Task CancelDocument()
    {
        // Nothing happens for a document that has never been stored (Id is null) or when the user
        // answers anything other than Yes.
        if (Document?.Id is not Guid documentId ||
            _messageDialogService.Show("Anular o documento?", "Anular", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            // Only the third status returned by the workflow lookup is used here. On failure the
            // error is shown and the window stays open.
            var (_, _, cancelStatus) = await DocumentUtil.GetWorkflowStatusesAsync(_statusMappingService, Document.DocumentTypeId!.Value);
            await _documentService.SetDocumentStatusAsync(documentId, cancelStatus.Code);
        }
        catch (Exception e)
        {
            ShowOperationError(e, "anular a reconciliação");
            return;
        }

        // Cleared before closing so that later calls to ConfirmUnsavedChanges do not ask about a
        // document that was just cancelled.
        HasUnsavedChanges = false;
        RequestClose?.Invoke();
    }
    
    private bool ConfirmUnsavedChanges()
    {
        // A finalized document never prompts. Any answer other than No lets the caller continue.
        if (!HasUnsavedChanges || IsFinalized) return true;

        var result = _messageDialogService.Show(
            "Existem alterações não guardadas.\n\nTem a certeza que quer continuar?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question);

        if (result == MessageDialogResult.No) return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSaveDraft))]
    private async Task SaveDraft()
    {
        if (Document == null)
        {
            return;
        }

        try
        {
            // Passing false builds the document for a draft save. The following reload rebuilds
            // the view models from the saved state.
            BuildDocumentFromViewModels(false);
            await PersistReconciliationDocumentAsync(Document);
            HasUnsavedChanges = false;
            // HasUnsavedChanges is already false here, so LoadAsync reloads without prompting.
            await LoadAsync();
            LastActionMessage = $"Rascunho guardado às {DateTime.Now:HH:mm:ss}.";
            _toastManager.Show("Reconciliação guardada.", "Sucesso", "WindowArea");
        }
        catch (Exception e)
        {
            ShowOperationError(e, "guardar a reconciliação");
        }
        finally
        {
            // Runs on both success and failure so that the command buttons match the current
            // state.
            NotifyCommandStates();
        }
    }

    /// <summary>
    /// A new, unstored document (Id is null) can be saved even without edits. A stored one needs
    /// unsaved changes. A finalized document can never be saved.
    /// </summary>
    private bool CanSaveDraft() =>
        Document != null
        && !IsFinalized
        && (!Document.Id.HasValue || HasUnsavedChanges);

    [RelayCommand(CanExecute = nameof(CanAddComponent))]
    private void AddComponent()
    {
        var supply = SelectedSupply;
        var batch = SelectedBatch;

        if (supply == null || batch == null)
        {
            return;
        }

        // Maps the batch view model to the ProductionBatch entity that LoadReconciliationAsync
        // cached.
        if (!_productionBatchesById.TryGetValue(batch.Id, out var productionBatch))
        {
            _messageDialogService.ShowError("Não foi possível identificar o lote de produção selecionado.", "Erro");
            return;
        }

        // Candidate products are the normal raw egg products whose production system matches the
        // batch's. Their ids limit the stock search below.
        var eligibleProductIds = _rawEggProducts
            .Where(product =>
                product.Id is not null &&
                product.EggProductionSystemId == productionBatch.EggProductionSystemId)
            .Select(product => product.Id!.Value)
            .ToList();

        if (eligibleProductIds.Count == 0)
        {
            _messageDialogService.ShowError(
                $"Não existe um produto de ovo cru normal compatível com o sistema do lote {productionBatch.BatchCode}.",
                "Erro");
            return;
        }

        // The search is scoped by the batch's producer code and uses its lay date as the minimum
        // laying date.
        var searchWindow = new StockLevelSearchWindow(new InventoryFilter
        {
            ProductIds = eligibleProductIds,
            EggProducerCode = productionBatch.EggProducerCode,
            MinLayingDate = productionBatch.LayDate,
            IncludeVirtual = false
        });

        if (Window != null)
        {
            searchWindow.Owner = Window;
        }

        // ShowDialog returns a nullable bool, so only an explicit true together with a non-null
        // result continues.
        if (searchWindow.ShowDialog() != true || searchWindow.Result is null)
        {
            return;
        }

        var stock = searchWindow.Result;
        if (stock.Product.Id is null || stock.UOM.Id is null || stock.Location.Id is null)
        {
            _messageDialogService.ShowError("O item de stock selecionado não tem identificação completa.", "Erro");
            return;
        }

        // The chosen stock is checked again against grade, system, lot, producer and lay date
        // whatever the search window returned.
        if (!IsManualRawEggStockCompatible(productionBatch, stock, out var incompatibilityReason))
        {
            _messageDialogService.ShowError(incompatibilityReason, "Stock incompatível");
            return;
        }

        // Converts the available quantity to the base unit. For example, 30 available at a factor
        // of 12 gives 360, which becomes the component's availability cap.
        var targetQuantityInBaseUom = stock.Available * GetUomToBaseFactor(stock.Product, stock.UOM);
        var sourceKey = BuildStockSourceKey(
            stock.Product,
            stock.ProductPackaging,
            stock.Location,
            stock.HandlingUnit,
            stock.Lot,
            stock.UOM);

        // A manual component starts with zero registered and adjustment quantities. Its lot label
        // falls back from lot code to handling unit id to location name. Any change triggers a
        // recalculation of the supply.
        var component = new ProductionComponentVM(
            id: Guid.NewGuid(),
            stockSourceKey: sourceKey,
            componentKind: ProductionComponentKind.Stock,
            stockItemReference: stock.ProductName,
            lotCode: stock.Lot?.Code ?? stock.HandlingUnit?.HandlingUnitIdentifier ?? stock.Location.Name,
            registeredQuantity: 0,
            adjustmentQuantity: 0,
            availableForAdjustment: targetQuantityInBaseUom,
            hasAvailabilityLimit: true,
            changed: supply.RefreshCalculations);

        batch.Components.Add(component);
        // Persistence data is keyed by the component instance itself and carries the stock's
        // origin, with no origin allocations. RemoveComponent removes this entry together with the
        // component.
        _componentPersistence[component] = new ComponentPersistenceInfo(
            ProductionRunSupplyId: supply.ProductionRunSupplyId,
            Product: stock.Product,
            ProductPackaging: stock.ProductPackaging,
            UOM: stock.UOM,
            Lot: stock.Lot,
            OriginLocation: stock.Location,
            OriginHandlingUnit: stock.HandlingUnit,
            BatchId: batch.Id,
            OriginAllocations: Array.Empty<DocumentLineAllocation>());

        SelectedComponent = component;
        supply.RefreshCalculations();
        LastActionMessage = $"Item {stock.ProductName} adicionado ao lote {batch.BatchCode}.";
    }

    private bool CanAddComponent() =>
        SelectedSupply != null &&
        SelectedSupply.IsEditable &&
        SelectedBatch != null;

    /// <summary>
    /// Runs the checks in order and stops at the first failure, which sets a reason for the message
    /// dialog. The reason is an empty string only when every check passes.
    /// </summary>
    private static bool IsManualRawEggStockCompatible(
        ProductionBatch productionBatch,
        StockLevel stock,
        out string incompatibilityReason)
    {
        if (stock.Product.ProductTypeId != ProductType.RawEggId ||
            stock.Product.EggGradeId != EggGrade.AId ||
            stock.Product.EggDefectId is not null)
        {
            incompatibilityReason = "O componente manual tem de ser stock de ovo cru normal de categoria A.";
            return false;
        }

        if (productionBatch.EggProductionSystemId is null ||
            stock.Product.EggProductionSystemId != productionBatch.EggProductionSystemId)
        {
            incompatibilityReason = $"O stock selecionado não pertence ao sistema de produção do lote {productionBatch.BatchCode}.";
            return false;
        }

        if (stock.Lot is null)
        {
            incompatibilityReason = "O stock selecionado não tem um lote rastreável.";
            return false;
        }

        if (stock.Lot.EggProductionSystemId != productionBatch.EggProductionSystemId)
        {
            incompatibilityReason = $"O lote de stock não pertence ao sistema de produção do lote {productionBatch.BatchCode}.";
            return false;
        }

        // Producer codes are trimmed and compared without regard to case, so " ab1 " matches
        // "AB1". A batch with no producer code fails this check.
        if (string.IsNullOrWhiteSpace(productionBatch.EggProducerCode) ||
            !string.Equals(
                stock.Lot.EggProducerCode?.Trim(),
                productionBatch.EggProducerCode.Trim(),
                StringComparison.OrdinalIgnoreCase))
        {
            incompatibilityReason = $"O lote de stock não pertence ao produtor do lote {productionBatch.BatchCode}.";
            return false;
        }

        // Only the date parts are compared. Stock laid on the batch's lay date or later passes,
        // earlier stock fails, and a missing date on either side fails.
        if (productionBatch.LayDate is null ||
            stock.Lot.LayDate is null ||
            stock.Lot.LayDate.Value.Date < productionBatch.LayDate.Value.Date)
        {
            incompatibilityReason = "A data de postura do stock é incompatível com o lote " +
                productionBatch.BatchCode + ".";
            return false;
        }

        incompatibilityReason = string.Empty;
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanRemoveComponent))]
    private void RemoveComponent()
    {
        var supply = SelectedSupply;
        var batch = SelectedBatch;
        var component = SelectedComponent;

        // Components whose CanRemove is false are never removed, even if the command is invoked
        // directly.
        if (supply == null || batch == null || component == null || !component.CanRemove)
        {
            return;
        }

        batch.Components.Remove(component);
        _componentPersistence.Remove(component);
        SelectedComponent = null;
        supply.RefreshCalculations();
        LastActionMessage = $"Componente adicionado ao lote {batch.BatchCode} removido.";
    }

    private bool CanRemoveComponent() =>
        SelectedSupply != null &&
        SelectedSupply.IsEditable &&
        SelectedComponent is { CanRemove: true };

    [RelayCommand(CanExecute=nameof(CanRunFinalization))]
    private async Task FinalizeReconciliation()
    {
        // Runs before the Document check. If any supply is blocked, the first blocked one is
        // selected and the message reports how many there are.
        var blockedSupplies = Supplies.Where(x => !x.CanFinalize).ToList();

        if (blockedSupplies.Count > 0)
        {
            SelectedSupply = blockedSupplies[0];
            LastActionMessage =
                $"Não foi possível finalizar: {blockedSupplies.Count:N0} estabelecimento(s) têm problemas bloqueantes. " +
                $"Foi selecionado o primeiro: {SelectedSupply.SupplierName}.";
            return;
        }
        
        if (Document == null)
        {
            return;
        }

        try
        {
            // Passing true builds the document for finalization. After the reload, IsFinalized is
            // worked out again from the stored status.
            BuildDocumentFromViewModels(true);
            await PersistReconciliationDocumentAsync(Document);
            HasUnsavedChanges = false;
            await LoadAsync();
            LastActionMessage = $"Reconciliação de {SelectedDate:dd/MM/yyyy} — {SelectedEggGrader?.Name} finalizada e bloqueada.";
            _toastManager.Show("Reconciliação finalizada.", "Sucesso", "WindowArea");
        }
        catch (Exception e)
        {
            ShowOperationError(e, "finalizar a reconciliação");
        }
        finally
        {
            NotifyCommandStates();
        }
    }

    private bool CanRunFinalization() =>
        !IsFinalized &&
        CanFinalizeDocument;

    public void AcceptDiscardedChanges()
    {
        // Lets a caller clear the flag once the user has already agreed to discard changes
        // elsewhere.
        HasUnsavedChanges = false;
    }
    
    private async Task LoadReconciliationAsync(Guid? requestedDocumentId = null)
    {
        // _isLoading stays set for the whole rebuild and is reset in finally even when loading
        // throws.
        _isLoading = true;

        try
        {
            // Every map and selection is cleared first, so a load that fails part way keeps no
            // data from the previous document.
            Supplies.Clear();
            _resultPersistence.Clear();
            _componentPersistence.Clear();
            _productionDocumentsByBatch.Clear();
            _productionBatchesById.Clear();
            _productionTradeLotsByBatchId.Clear();
            _loadedProductionDocumentUpdatedAtByBatch.Clear();
            _openProductionBatchIds.Clear();
            SelectedSupply = null;
            SelectedBatch = null;
            SelectedComponent = null;
            SelectedResult = null;

            // Throws when no grader is selected. The selection-load callers catch the exception
            // and show it.
            var eggGraderId = SelectedEggGrader?.Id
                ?? throw new Exception("Classificadora não selecionada");

            var date = DateOnly.FromDateTime(SelectedDate);

            var productionRun = await _productionRunService.FindFinishedByDateAndEggGraderAsync(
                date,
                eggGraderId,
                ProductionRunUtil.Includes);

            // Without a finished production run there is no document. The window shows a message
            // and returns before building any supplies.
            if (productionRun?.Id is null)
            {
                Document = null;
                IsFinalized = false;
                LastActionMessage =
                    $"Não existe produção finalizada em {SelectedDate:dd/MM/yyyy} para {SelectedEggGrader?.Name}.";

                NotifyRootCalculations();
                NotifyCommandStates();
                return;
            }

            // One production run may hold at most one RP reconciliation.
            var existingDocuments = await DocumentUtil.GetProductionReconciliationsAsync(_documentService, productionRun.Id.Value);

            // A requested document id is an error when the run has no RP document. Otherwise an RP
            // document is either prepared from scratch, or the requested one (or the first one
            // found) is used.
            if (existingDocuments.Count == 0)
            {
                if (requestedDocumentId.HasValue)
                {
                    throw new InvalidOperationException("O documento RP selecionado não pertence à produção encontrada.");
                }

                await PrepareNewDocumentAsync(productionRun);
            }
            else
            {
                Document = requestedDocumentId.HasValue
                    ? existingDocuments.SingleOrDefault(x => x.Id == requestedDocumentId.Value)
                        ?? throw new InvalidOperationException("O documento RP selecionado não pertence à produção encontrada.")
                    : existingDocuments[0];
                NormalizeLoadedDocument(Document);
            }

            // The batches are ordered by lay date.
            var productionBatches = (productionRun.ProductionBatches ?? new List<ProductionBatch>())
                .OrderBy(x => x.LayDate)
                .ToList();

            await EnsureProductionDocumentsLoadedAsync(productionBatches);
            // Keeps only the batches for which a production document was loaded, plus batches
            // without an id, and indexes them by id.
            productionBatches = productionBatches
                .Where(batch => batch.Id is null ||
                                _productionDocumentsByBatch.ContainsKey(batch.Id.Value))
                .ToList();
            foreach (var batch in productionBatches)
            {
                _productionBatchesById[batch.Id!.Value] = batch;
            }

            await LoadProductionTradeLotsByBatchAsync(productionBatches);

            // Batches are grouped by provenance, and each group becomes one supply view model in
            // group order.
            var provenanceGroups = BuildProductionProvenanceGroups(
                productionRun,
                productionBatches);

            foreach (var provenance in provenanceGroups)
            {
                var supply = await CreateSupplyFromCurrentStructureAsync(
                    productionRun,
                    provenance);

                Supplies.Add(supply);
            }

            SelectedSupply = Supplies.FirstOrDefault();
            // A Finished or Closed status makes the reconciliation read-only, and that state is
            // passed on to every supply.
            IsFinalized = Document.DocumentStatusId == DocumentStatus.FinishedId ||
                          Document.DocumentStatusId == DocumentStatus.ClosedId;
            foreach (var supply in Supplies)
            {
                supply.SetDocumentFinalized(IsFinalized);
            }
            HasUnsavedChanges = false;
            LastActionMessage = IsFinalized ? "Reconciliação carregada em modo de consulta." : "Reconciliação carregada.";

            NotifyRootCalculations();
            NotifyCommandStates();
        }
        finally
        {
            _isLoading = false;
        }
    }
    #endregion
}
