/*
 * Keeps a document's allocations in step with stock and runs its allocation step. A
 * resource-change handler waits one second for events to stop before it reverts or reloads the
 * document. The Allocate method first checks pairings and pending order lines. It then takes one
 * of three paths: automatic production (including the Apoio and incubation allocations),
 * production run, or a plain status change. Three pieces of state are shared: the pending create
 * and delete allocation lists, which TryAllocateRpSupplyOrderAsync fills and
 * SavePendingAllocationChangesAsync flushes; the production-run success flag; and the items
 * control, which is set to show the offending rows just before an InvalidOperationException is
 * thrown. Allocate catches that exception and shows its message.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Bralebex.Backoffice.UI.Utilities;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Client;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces.ImportExport;
using Bralebex.Reporting.Core;
using Bralebex.Reporting.Wpf.Dialogues;
using Microsoft.Extensions.DependencyInjection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Threading;
using Document = Bralebex.Core.Entities.Document;
using DocumentLine = Bralebex.Core.Entities.DocumentLine;
using DocumentType = Bralebex.Core.Entities.DocumentType;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class DocumentRPDetailVM : ObservableObject
{
    /// <summary>
    /// Matches a key made of one designation from the first fixed list, optionally followed by an
    /// underscore and one code from the second list, ignoring case. The named groups capture both
    /// parts; for example "pgi_ovwb" matches with designation "pgi" and food type "ovwb", while
    /// "PGI_" does not match.
    /// </summary>
    private static readonly Regex CertifiedClaimKeyPattern = new(
        @"^(?<designation>PDO|PGI|AGWB|AT|EEA|BIO|CAGE|EXTENSIVO)(?:_(?<foodType>GGTR|OVWB|PRB|QINS|QPPN|TRQT))?$",
        RegexOptions.Compiled | RegexOptions.IgnoreCase);
    private static readonly HashSet<DocumentType> SupplyAllocationDocumentTypes = new()
    {
        DocumentType.CementeiraCompra,
        DocumentType.ImportacaoMaterialGenetico,
        DocumentType.ImportacaoProvete
    };
    /// <summary>
    /// Quiet period in milliseconds after the last relevant resource change before the reload runs;
    /// every new event restarts it.
    /// </summary>
    private const double ResourceRefreshDebounceMs = 1000;
    private const decimal QuantityTolerance = 0.0001m;

    /// <summary>
    /// Timer for the pending debounced reload; null when no reload is waiting. It is replaced on
    /// each relevant event and cleared when it ticks or when events are unsubscribed.
    /// </summary>
    private DispatcherTimer? _resourceRefreshDebounce;
    /// <summary>
    /// Reset to false at the start of AllocateProdRunDocumentAsync and set true only after the
    /// production run is saved. Allocate reads it because that method catches its own errors and
    /// returns a document either way.
    /// </summary>
    private bool _prodRunAllocationSucceeded;

    /// <summary>
    /// Pair each call with UnsubscribeFromResourceEvents; subscribing twice attaches the handler
    /// twice, so each event would be handled twice.
    /// </summary>
    public void SubscribeToResourceEvents()
    {
        DocumentManager.ResourceChanged += OnResourceChanged;
    }

    /// <summary>
    /// Detaches the handler and drops any running timer, so a reload already scheduled cannot fire
    /// after the view has stopped listening.
    /// </summary>
    public void UnsubscribeFromResourceEvents()
    {
        DocumentManager.ResourceChanged -= OnResourceChanged;

        if (_resourceRefreshDebounce is not null)
        {
            _resourceRefreshDebounce.Stop();
            _resourceRefreshDebounce = null;
        }
    }

    /// <summary>
    /// Debounces resource changes: every relevant event stops the previous timer and starts a new
    /// one-second timer. A burst of events therefore ends in a single tick, which runs on the
    /// dispatcher that created the timer and can touch bound properties directly.
    /// </summary>
    private void OnResourceChanged(object? sender, ResourceChangedEventArgs e)
    {
        // A reconciliation document with no local edits ignores the event entirely.
        if (!HasUnsavedChanges && IsReconciliationDocument)
            return;

        // Events the args do not mark as relevant to this document are dropped before any timer
        // work.
        if (!e.IsRelevantForDocument(Document))
            return;

        // Stopping the old timer before replacing the field keeps only the newest tick alive;
        // otherwise the earlier timer would still fire its own reload.
        _resourceRefreshDebounce?.Stop();

        _resourceRefreshDebounce = new DispatcherTimer
        {
            Interval = TimeSpan.FromMilliseconds(ResourceRefreshDebounceMs)
        };

        _resourceRefreshDebounce.Tick += async (s, args) =>
        {
            // Only the most recently started timer is still running, so the field refers to this
            // timer. It is stopped and cleared first so the tick runs only once.
            _resourceRefreshDebounce!.Stop();
            _resourceRefreshDebounce = null;

            // Reconciliation documents: if the warning is already showing, nothing happens. If
            // there are unsaved edits, the warning is shown and the edits are kept. Otherwise the
            // document reverts to its stored state; any exception from the revert is discarded and
            // the tick carries on to the reload check.
            if (IsReconciliationDocument)
            {
                if (EditionWarningVisibility == Visibility.Visible)
                    return;

                if (HasUnsavedChanges)
                {
                    EditionWarningVisibility = Visibility.Visible;
                    return;
                }

                try
                {
                    await RevertChangesAsync();
                }
                catch { }
            }

            // The reload needs an editable document and a current user with the Administrator or
            // WarehouseManager role. With no host or no current user the role test is false, so
            // nothing reloads and the warning stays as it is.
            var userCtrl = App.AppHost?.Services.GetRequiredService<UserManager>();

            bool isAdminOrWarehouseManager =
                (userCtrl?.CurrentUser?.HasRole(Role.Administrator) ?? false) ||
                (userCtrl?.CurrentUser?.HasRole(Role.WarehouseManager) ?? false);

            if (!IsReadOnly && isAdminOrWarehouseManager)
            {
                await LoadData();
                EditionWarningVisibility = Visibility.Collapsed;
            }
        };

        _resourceRefreshDebounce.Start();
    }

    /// <summary>
    /// Builds the reconciliation view from two separate fetches: the supply order and its
    /// allocations. The allocations are materialised into a list before they are handed to
    /// FromOrder.
    /// </summary>
    private async Task LoadSupplyReconciliationAsync(Guid documentId)
    {
        var order = await _documentManager.GetSupplyOrderAsync(documentId);
        var allocations = (await _documentManager.GetAllocationsAsync(documentId)).ToList();

        SupplyReconciliation = SupplyReconciliationVM.FromOrder(order, allocations);
    }

    /// <summary>
    /// Completes synchronously despite returning a Task, and does nothing when no reconciliation is
    /// loaded. It rebuilds the existing object in place from its allocations.
    /// </summary>
    private Task RebuildSupplyReconciliationAsync()
    {
        if (SupplyReconciliation is null)
            return Task.CompletedTask;

        // Dropping both cached trade lot queries forces the next lookup to query again, so the
        // rebuilt rows do not reuse lots read before the allocations changed.
        _cachedTradeLotQuery = null;
        _cachedTradeLotRefDocQuery = null;

        SupplyReconciliation.RebuildFromAllocations();

        // Resetting the last-applied mutation time to DateTime.MinValue makes any later mutation
        // count as newer than this rebuild.
        _lastAppliedAllocationMutation = DateTime.MinValue;

        // The property still points to the same object, so no setter raises a change; this
        // explicit notification makes the bindings read the rebuilt rows.
        OnPropertyChanged(nameof(SupplyReconciliation));

        return Task.CompletedTask;
    }

    /// <summary>
    /// Chooses a dispatch document for a supply line. Among the line's allocations that have an
    /// origin batch, the batch with the largest summed quantity wins: for example, batch A with
    /// 3+2=5 beats batch B with 4. If there is no such batch, or it has no trade lot, the first
    /// trade lot for the line's resource is used. First throws when none exist.
    /// </summary>
    private async Task<Guid> ResolveTradeLotForSupplyLineAsync(Bralebex.Core.Entities.DocumentLine docLine, UOM resourceUom)
    {
        var reconByLine = docLine.DocumentLineAllocations
            .Where(a => a.OriginBatchId.HasValue)
            .GroupBy(a => a.OriginBatchId!.Value)
            .Select(g => new { BatchId = g.Key, Allocated = g.Sum(a => a.Quantity) })
            .OrderByDescending(x => x.Allocated)
            .FirstOrDefault();

        if (reconByLine != null)
        {
            var tradeLot = await _pm.GetTradeLotByBatchGuidAsync(reconByLine.BatchId);
            if (tradeLot != null) return tradeLot.DispatchDocumentId;
        }

        var tradeLots = await _pm.GetTradeLotsAsync(tl => tl.ResourceId == docLine.ResourceId);
        return tradeLots.First().DispatchDocumentId;
    }

    /// <summary>
    /// Runs the create step (persist, then reserve, then record the ids) before the delete step
    /// (remove, then return the quantities). A failure or cancellation in either step leaves that
    /// step's list untouched for the next save. Once the create list is cleared, a later failure in
    /// deletion cannot cause those rows to be created or reserved a second time.
    /// </summary>
    private async Task SavePendingAllocationChangesAsync(CancellationToken cancellationToken)
    {
        if (!HasPendingAllocationChanges)
            return;

        // Reservations are applied to supplies after the allocations are persisted. Deleted
        // allocations return their quantity after they are removed remotely.
        var createdIds = await _documentManager.CreateAllocationsAsync(
            _reservedAllocationsToCreate, cancellationToken);

        foreach (var r in _reservedAllocationsToCreate)
            DeallocationService.ApplyReservation(r.Supply, r.Quantity, r.Originals);

        // Created ids are paired with the pending list, which is cleared once its step
        // succeeds. If an exception occurs, the remaining list stays pending.
        if (_reservedAllocationsToCreate.Count > 0)
            _allocs.SaveNewAllocations(createdIds, _reservedAllocationsToCreate);

        // Cleared only after the ids are recorded, so a throw from SaveNewAllocations keeps the
        // list. Clearing it here also means a failed delete step will not repeat the creations.
        _reservedAllocationsToCreate.Clear();

        await _documentManager.DeleteAllocationsAsync(
            _reservedAllocationsToDelete, cancellationToken);

        foreach (var r in _reservedAllocationsToDelete)
            DeallocationService.IncreaseSuppliesQuantityFromDeletedAllocation(r);

        _reservedAllocationsToDelete.Clear();
    }

    /// <summary>
    /// For each line of the document's supply order, collects the candidate allocations: unweighed
    /// ones with the same resource and product, and a matching logistic unit where two nulls count
    /// as a match, largest carton quantity first. An equivalent donor allocation settles the line
    /// outright. Otherwise matching reconciliation rows are filled, and any remainder is checked
    /// against stock and either fixed or reported by throwing. It returns true whenever it
    /// completes, so callers detect failure only through exceptions.
    /// </summary>
    private async Task<bool> TryAllocateRpSupplyOrderAsync(List<Allocation> rpAllocations, CancellationToken ct)
    {
        // Needs a saved document. A null Id makes the nullable's Value throw
        // InvalidOperationException, which Allocate shows as an information message.
        var order = await _documentManager.GetSupplyOrderAsync(_document.Id!.Value);

        // Allocations with no weighing are the candidate pool. Because donors are removed from
        // this list, one allocation can satisfy at most one order line.
        var collenced = rpAllocations.Where(al => al.WeighingId == null).ToList();
        var donorFopscoGuid = DocumentManager.GetClonableDonorFopscoGuid();

        foreach (var documentLine in order.DocumentLines)
        {
            var reconRows = documentLine.BuildReconciliationRows();

            // Logistic units must be equal and non-null, or both null. A line without a unit
            // therefore skips allocations that carry one, and the reverse also holds.
            var lots = collenced.Where(al =>
                    al.ResourceId == documentLine.ResourceId && al.ProductId == documentLine.ProductId &&
                    ((documentLine.LogisticUnitId != null && documentLine.LogisticUnitId == al.LogisticUnitId) ||
                        (documentLine.LogisticUnitId == null && al.LogisticUnitId == null)))
                .OrderByDescending(al => al.QuantityInCarton)
                .ToList();

            // A reconciliation row counts only if some candidate lot has the same production batch
            // and both expiry dates.
            var hasMatchingReconRow = reconRows.Any(r =>
                lots.Any(al => al.ProductionBatchId == r.BatchId &&
                               al.ExpiryDate == r.ExpiryDate &&
                               al.SecondaryExpiryDate == r.SecondaryExpiryDate));

            var totalLotCapacity = lots.Sum(al => al.QuantityInCarton);

            if (DeallocationService.AreEquivalent(
                    donorFopscoGuid, documentLine.Id, documentLine.ResourceId,
                    documentLine.ProductId, documentLine.LogisticUnitId, documentLine.BaseUnitQuantity,
                    lots, out var donorAlloc))
            {
                // The donor leaves the pool, so later lines cannot match the same allocation
                // again.
                collenced.Remove(donorAlloc);
                continue;
            }

            // The shortfall starts at the whole line quantity in base units; the quantity placed
            // on reconciliation rows comes off it.
            var quantityStillNeeded = documentLine.BaseUnitQuantity;
            if (hasMatchingReconRow)
            {
                var usedQty = DeallocationService.AllocateToReconRows(
                    _reservedAllocationsToCreate, lots, reconRows, documentLine, _supplyDocumentManager, AvoidZ);
                quantityStillNeeded -= usedQty;
            }

            // A line fully covered by its reconciliation rows needs no stock check.
            if (quantityStillNeeded <= 0)
                continue;

            // Target total for the line's lots: the capacity already held plus the shortfall. For
            // example, lots of 6 and 4 with a shortfall of 3 give 13.
            var lotQty = totalLotCapacity + quantityStillNeeded;

            // When AvoidZ is "Z", both the availability check and the later available-quantity
            // lookup use the remainder and production-centre methods; any other value uses the
            // supplies-plus-Z-stock methods.
            var canCommitRemainder = AvoidZ == "Z"
                ? await _supplyDocumentManager.CanWithdrawRemainderAsync(documentLine.ResourceId, quantityStillNeeded)
                : await _supplyDocumentManager.CanConsumeSuppliesShareStockAsync(documentLine.ResourceId, quantityStillNeeded);

            if (canCommitRemainder)
            {
                // Receives both pending lists, so whatever it records there is persisted only
                // later, by SavePendingAllocationChangesAsync.
                await DeallocationService.FixAllocationQuantity(
                    _reservedAllocationsToCreate,
                    _reservedAllocationsToDelete,
                    lots,
                    documentLine,
                    lotQty,
                    0,
                    _resourceManager,
                    _eggCountManager,
                    confirmLoss: null,
                    cancellationToken: ct);
            }
            else
            {
                var available = AvoidZ == "Z"
                    ? await _supplyDocumentManager.GetAvailableQuantityByProductionCentreAsync(documentLine.ResourceId)
                    : await _supplyDocumentManager.GetAvailableSuppliesPlusZStockQuantityAsync(documentLine.ResourceId);
                var context = AvoidZ == "Z"
                    ? $"fornecedor {SelectedProductionCentre?.FullName} (Z indisponível)"
                    : ProductionCentre.ZMatadouro.FullName;

                // Throwing stops the loop, so later lines are not processed, while entries already
                // added to the pending lists by earlier lines stay there.
                throw new InvalidOperationException(
                    $"A reconciliação requer {quantityStillNeeded:N2} {_QueryDefaultUom(documentLine.ResourceId!)} do artigo " +
                    $"{documentLine.ResourceId!.Value:N0} ({documentLine.Resource?.Code}), " +
                    $"mas só existem {available:N2} {_QueryDefaultUom(documentLine.ResourceId!)} disponíveis em {context} " +
                    $"e o total do documento selecionado ultrapassa a margem de 10%.");
            }
        }

        return true;
    }

#nullable enable
    #region RP_AutomaticProduction

    /// <summary>
    /// Picks the production system type from the document type. It runs the batch allocation
    /// service on the document's groups and then walks each group's child batches and trade lots,
    /// adding Apoio allocations straight onto the document. A client is found by matching location
    /// against ovoCasperDict. When a check fails, the method fills the items control and throws
    /// InvalidOperationException, which Allocate shows as a message.
    /// </summary>
    private async Task<Document> AllocateIncubationDocumentAsync(Document document)
    {
        var systemType = document.DocumentType == DocumentType.IncubationCage
            ? EggProductionSystemType.Embriologia
            : EggProductionSystemType.Incubadora;

        var groups = document.GetProductionGroups(systemType);

        // With no groups the items control is made visible and the document comes back unchanged,
        // without the allocation service running.
        if (!groups.Any())
        {
            _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Visible;
            return document;
        }

        try
        {
            await BatchAutomaticProductionAllocationService.AllocateAsync(_pcs, _bam, _rm, groups);

            // Weights written as both actual and net weight: ApoioWeight on the quantity-1
            // allocations and voWeight on the quantity-2 allocations.
            const decimal ApoioWeight = 0.080m;
            const decimal voWeight = 0.2m;

            // Hours where the two windows intersect. For a 08:00–12:00 window and a 10:00–14:00
            // window, start is 10:00 and end is 12:00, giving 2. Windows that only touch, or do
            // not meet, give 0.
            static decimal OverlapHours(DateTime a1, DateTime a2, DateTime b1, DateTime b2)
            {
                var start = a1 > b1 ? a1 : b1;
                var end = a2 < b2 ? a2 : b2;
                if (end <= start) return 0m;
                return (decimal)(end - start).TotalHours;
            }

            foreach (var grp in groups)
            {
                // Groups without a target or without a batch resource add nothing.
                var target = grp.Target;
                if (target == null) continue;
                var rTarget = grp.Batch.Resource;
                if (rTarget == null) continue;

                if(document.DocumentType == DocumentType.IncubationCage)
                {
                    // The chick batch is matched only by calendar day of start, and the first
                    // batch on that day is used.
                    var chickBatchToShow = ChicksBatches.FirstOrDefault(v => v.StartDateTime.Date == grp.Batch.StartDateTime.Date);
                    if (chickBatchToShow is not null)
                    {
                        // Only a batch not marked for cage breeding blocks the allocation. The
                        // extra text stays empty when neither shell flag is set.
                        if (!chickBatchToShow.IsToBreedInCages)
                        {
                            var reservationInfo = string.Empty;
                            if (chickBatchToShow.IsToBreedAsLiquidShellEggs)
                                reservationInfo = " como 'casca' líquida";
                            else if(chickBatchToShow.IsToBreedAsRefrigeratedShellEggs)
                                reservationInfo = " como 'casca' refrigerada";

                            // The items control is filled before the throw so the batch is on
                            // screen while the exception message is shown.
                            _itemsControl.StockVisibilityFlag = ItemsControlVisibilityFlag.Hidden;
                            _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Visible;
                            _itemsControl.QueryRequest = new ItemsControlQueryRequest()
                            {
                                DisplayMember = nameof(Resource.Name),
                                HeaderTitle = $"O lote de pintos {chickBatchToShow.StartDateTime:yyMMdd} está com reservado " +
                                              $"para incubação {reservationInfo}, mas não foram reservadas casca neste documento.",
                                InfoText = "Esta transação só pode ser efetuada se o incubador em causa " +
                                           "não for levar ovos para incubação em casca neste lote de incubação.",
                                ItemsSource = new[] { chickBatchToShow }
                            };

                            throw new InvalidOperationException(
                                $"O lote de pintos {chickBatchToShow.StartDateTime:yyMMdd} está com reservado " +
                                $"para incubação {reservationInfo}, mas não foram reservadas casca neste documento '{Document.Code}'.\r\n" +
                                $"Esta transação só pode ser efetuada se o incubador em causa não for levar ovos para " +
                                $"incubação em casca neste lote de incubação.");
                        }
                    }
                }

                // Apoio (children)
                foreach (var child in grp.Children)
                {
                    var rChild = child.Batch.Resource;
                    if (rChild == null) continue;

                    foreach (var tl in child.Batch.TradeLots)
                    {
                        // A local copy of the remaining quantity. Decrementing it does not change
                        // the trade lot; it only decides whether the quantity-2 allocation below
                        // may follow. With 3 remaining, adding the first allocation leaves 2, so
                        // the second is allowed; with 2 remaining it leaves 1, so it is not.
                        var leftover = tl.RemainingQuantity;
                        var boardWidth = rChild.BoardWidth ?? 0;
                        // Trade lots with nothing remaining, or a child resource without a
                        // positive board width, get no Apoio allocations.
                        if (leftover <= 0 || boardWidth <= 0) continue;

                        // Keeps a dictionary client when its state is not Unchanged or either
                        // client id is missing. Otherwise it compares country ids when both are
                        // known. Failing that, it compares province and country taken from the
                        // trade-lot client's address province, then from its parish's province.
                        // When neither path exists, it keeps the entry.
                        var ids = ovoCasperDict
                            .Where(kvp =>
                            {
                                var tlCli = tl.GetFirstCliente();
                                var kCli = kvp.Value.Client;
                                if (kCli.EntityState != EntityState.Unchanged || tlCli?.Id == null || kCli.Id == null)
                                    return true;
                                var tlCountryId = tlCli.Country?.Id;
                                var kCountryId = kCli.CountryId ?? kCli.Country?.Id;
                                if (tlCountryId != null && kCountryId != null)
                                    return tlCountryId == kCountryId;
                                var provincia = tlCli.Address?.Provincia;
                                var pais = provincia?.Country;
                                if (pais is not null)
                                {
                                    var kClienteProvinciaId = provincia.Id;
                                    var kClientePaisId = pais.Id;
                                    if (kClienteProvinciaId == kCli.ProvinceId && kClientePaisId == kCli.CountryId)
                                    {
                                        if(kClienteProvinciaId == kCli.ProvinceId)
                                        {
                                            if(kClientePaisId == kCli.CountryId)
                                            {
                                                return true;
                                            }
                                            return false;
                                        }
                                        return false;
                                    }
                                    return false;
                                }
                                else if (tlCli.Address?.Freguesia?.Provincia?.CountryId != null)
                                {
                                    var kClienteProvinciaId = tlCli.Address.Freguesia.ProvinciaId;
                                    var kClientePaisId = tlCli.Address.Freguesia.Provincia.CountryId;
                                    if (kClienteProvinciaId == kCli.ProvinceId && kClientePaisId == kCli.CountryId)
                                    {
                                        if (kClienteProvinciaId == kCli.ProvinceId)
                                        {
                                            if (kClientePaisId == kCli.CountryId)
                                            {
                                                return true;
                                            }
                                            return false;
                                        }
                                        return false;
                                    }
                                    return false;
                                }
                                return true;
                            })
                            .Select(kvp => kvp.Key)
                            .ToList();

                        // Exactly one matching client adds the allocation. No match adds nothing
                        // and raises no error. More than one fills the items control and throws.
                        if (ids.Count == 1)
                        {
                            // The line is the first one for the child resource and the Apoio paper
                            // product whose farm document was created on the load date's calendar
                            // day, or null if there is none. The base cost of the target resource
                            // fills all three charge amounts.
                            document.AddApoio(new FarmResourceAllocation
                            {
                                DocumentLine = document.DocumentLines
                                    .FirstOrDefault(dl =>
                                        dl.ResourceId == rChild.Id &&
                                        dl.ProductId == ApoioPaperProduct.Id &&
                                        new DateTime(dl.DocumentFarm.Document.CreatedAt.Year,
                                            dl.DocumentFarm.Document.CreatedAt.Month,
                                            dl.DocumentFarm.Document.CreatedAt.Day) ==
                                        new DateTime(document.LoadDate.Year, document.LoadDate.Month,
                                            document.LoadDate.Day)),
                                ResourceId = tl.ResourceId,
                                ProductId = tl.ProductId,
                                ProductionBatchId = child.Batch.Id.Value,
                                Quantity = 1,
                                QuantityInCarton = 1,
                                ExpiryDate = tl.ExpiryDate,
                                AllocationDate = document.LoadDate,
                                ActualWeight = ApoioWeight,
                                ActualNetWeight = ApoioWeight,
                                OnlyDeductFromCarton = true,
                                EggProductionSystemId = _selectedEggProductionSystem.Id,
                                Charges = new DocumentCharges((decimal)(rTarget.BaseCost ?? 0),
                                    (decimal)(rTarget.BaseCost ?? 0), (decimal)(rTarget.BaseCost ?? 0)),
                                ClientId = ids.First()
                            });

                            leftover--;
                        }
                        else
                        {
                            if (ids.Count > 1)
                            {
                                _itemsControl.StockVisibilityFlag = ItemsControlVisibilityFlag.Hidden;
                                _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Visible;
                                _itemsControl.QueryRequest = new ItemsControlQueryRequest()
                                {
                                    DisplayMember = nameof(Client.Name),
                                    HeaderTitle = "Foi encontrado MAIS do que um cliente no país/província/localidade selecionado.",
                                    InfoText =
                                        $"{rChild.Code}/{rChild.Name} só pode existir 1 país, província e localidade nas carcaçaseiras.",
                                    ItemsSource = ovoCasperDict.Where(kvp =>
                                    {
                                        var tlCli = tl.GetFirstCliente();
                                        var kCli = kvp.Value.Client;
                                        if (kCli.EntityState != EntityState.Unchanged || tlCli?.Id == null || kCli.Id == null)
                                            return true;
                                        var tlCountryId = tlCli.Country?.Id;
                                        var kCountryId = kCli.CountryId ?? kCli.Country?.Id;
                                        if (tlCountryId != null && kCountryId != null)
                                            return tlCountryId == kCountryId;
                                        var provincia = tlCli.Address?.Provincia;
                                        var pais = provincia?.Country;
                                        if (pais is not null)
                                        {
                                            var kClienteProvinciaId = provincia.Id;
                                            var kClientePaisId = pais.Id;
                                            if (kClienteProvinciaId == kCli.ProvinceId && kClientePaisId == kCli.CountryId)
                                            {
                                                if (kClienteProvinciaId == kCli.ProvinceId)
                                                {
                                                    if (kClientePaisId == kCli.CountryId)
                                                    {
                                                        return true;
                                                    }
                                                    return false;
                                                }
                                                return false;
                                            }
                                            return false;
                                        }
                                        else if (tlCli.Address?.Freguesia?.Provincia?.CountryId != null)
                                        {
                                            var kClienteProvinciaId = tlCli.Address.Freguesia.ProvinciaId;
                                            var kClientePaisId = tlCli.Address.Freguesia.Provincia.CountryId;
                                            if (kClienteProvinciaId == kCli.ProvinceId && kClientePaisId == kCli.CountryId)
                                            {
                                                if (kClienteProvinciaId == kCli.ProvinceId)
                                                {
                                                    if (kClientePaisId == kCli.CountryId)
                                                    {
                                                        return true;
                                                    }
                                                    return false;
                                                }
                                                return false;
                                            }
                                            return false;
                                        }
                                        return false;
                                    }).Select(kvp => kvp.Value.Client).Distinct()
                                };
                                throw new InvalidOperationException($"Foi encontrado MAIS do que um cliente " +
                                                                    $"no país/província/localidade selecionado.\r\n" +
                                                                    $"{rChild.Code}/{rChild.Name} só pode existir 1 País, " +
                                                                    $"Provincia e Localidade nas carcaçaseiras.");
                            }
                        }

                        var hasApSubcoast = child.ProductionItems.Any(p =>
                        {
                            var sys = p.EggProductionSystem;
                            var bl = p.OwnerProductionGroup?.ProductionItems.FirstOrDefault();
                            // Resource to test: the item's own batch resource, else the group
                            // lead's batch resource, else the group lead's resource.
                            var resSrc = (p.ProductionBatch ?? bl?.ProductionBatch)?.Resource ?? bl?.Resource;

                            // Only Apoio production items qualify. Either the item or the first
                            // item of its owning group must be fully paired. The group lead must
                            // have a different resource code from the child and a time window that
                            // overlaps it by more than zero hours. Its quantity, rounded to 4
                            // places, must be exactly 1. Items without a group lead or without
                            // an end time do not qualify.
                            return sys is { Type: EggProductionSystemType.Apoio } &&
                                   bl != null &&
                                   (p.HasAllPairings || (bl.HasAllPairings)) &&
                                   bl.Resource?.Code != rChild.Code &&
                                   p.EndDateTime.HasValue && bl.EndDateTime.HasValue &&
                                   OverlapHours(p.StartDateTime, p.EndDateTime.Value,
                                       bl.StartDateTime, bl.EndDateTime.Value) > 0m &&
                                   Math.Round(bl?.Quantity ?? 0m, 4) == 1.0m &&
                                   resSrc != null &&
                                   (resSrc.Code.Trim().ToUpperInvariant().StartsWith("CG-20250213") ||
                                    (resSrc.SalesPrice != null && resSrc.SalesPrice == rChild.BaseCost));
                        });

                        // The second, quantity-2 allocation needs a qualifying Apoio item and at
                        // least 2 still left after any quantity-1 allocation above.
                        if (hasApSubcoast && leftover >= 2)
                        {
                            var casperKeys = ovoCasperDict
                                .Where(kvp =>
                                {
                                    var tlCli = tl.GetFirstCliente();
                                    var kCli = kvp.Value.Client;
                                    if (kCli.EntityState != EntityState.Unchanged || tlCli?.Id == null || kCli.Id == null)
                                        return true;
                                    var tlCountryId = tlCli.Country?.Id;
                                    var kCountryId = kCli.CountryId ?? kCli.Country?.Id;
                                    if (tlCountryId != null && kCountryId != null)
                                        return tlCountryId == kCountryId;
                                    var provincia = tlCli.Address?.Provincia;
                                    var pais = provincia?.Country;
                                    if (pais is not null)
                                    {
                                        var kClienteProvinciaId = provincia.Id;
                                        var kClientePaisId = pais.Id;
                                        if (kClienteProvinciaId == kCli.ProvinceId && kClientePaisId == kCli.CountryId)
                                        {
                                            if (kClienteProvinciaId == kCli.ProvinceId)
                                            {
                                                if (kClientePaisId == kCli.CountryId)
                                                {
                                                    return true;
                                                }
                                                return false;
                                            }
                                            return false;
                                        }
                                        return false;
                                    }
                                    else if (tlCli.Address?.Freguesia?.Provincia?.CountryId != null)
                                    {
                                        var kClienteProvinciaId = tlCli.Address.Freguesia.ProvinciaId;
                                        var kClientePaisId = tlCli.Address.Freguesia.Provincia.CountryId;
                                        if (kClienteProvinciaId == kCli.ProvinceId && kClientePaisId == kCli.CountryId)
                                        {
                                            if (kClienteProvinciaId == kCli.ProvinceId)
                                            {
                                                if (kClientePaisId == kCli.CountryId)
                                                {
                                                    return true;
                                                }
                                                return false;
                                            }
                                            return false;
                                        }
                                        return false;
                                    }
                                    return true;
                                })
                                .Select(kvp => kvp.Key)
                                .ToList();

                            if (casperKeys.Count == 1)
                            {
                                // Unlike the quantity-1 allocation, this one sets DocumentLineId,
                                // which is Guid.Empty when no line matches, instead of
                                // DocumentLine. It also adds a charge equal to the child
                                // resource's base cost.
                                document.AddApoio(new FarmResourceAllocation
                                {
                                    DocumentLineId = document.DocumentLines
                                        .FirstOrDefault(dl =>
                                            dl.ResourceId == rChild.Id &&
                                            dl.ProductId == ApoioPaperProduct.Id &&
                                            new DateTime(dl.DocumentFarm.Document.CreatedAt.Year,
                                                        dl.DocumentFarm.Document.CreatedAt.Month,
                                                        dl.DocumentFarm.Document.CreatedAt.Day) ==
                                                    new DateTime(document.LoadDate.Year,
                                                        document.LoadDate.Month, document.LoadDate.Day))
                                            ?.Id ?? Guid.Empty,
                                    ResourceId = tl.ResourceId,
                                    ProductId = tl.ProductId,
                                    ProductionBatchId = child.Batch.Id!.Value,
                                    Quantity = 2,
                                    QuantityInCarton = 1,
                                    ExpiryDate = tl.ExpiryDate,
                                    AllocationDate = document.LoadDate,
                                    ActualWeight = voWeight,
                                    ActualNetWeight = voWeight,
                                    OnlyDeductFromCarton = true,
                                    EggProductionSystemId = _selectedEggProductionSystem.Id,
                                    Charges = new DocumentCharges((decimal)(rTarget.BaseCost ?? 0),
                                        (decimal)(rTarget.BaseCost ?? 0), (decimal)(rTarget.BaseCost ?? 0)),
                                    MobaCharges =
                                        [new FarmResourceAllocationCharge { Total = rChild.BaseCost ?? 0 } ],
                                    ClientId = casperKeys.First()
                                });

                                leftover -= 2;
                            }
                            else
                            {
                                if (casperKeys.Count > 1)
                                {
                                    _itemsControl.StockVisibilityFlag = ItemsControlVisibilityFlag.Hidden;
                                    _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Visible;
                                    _itemsControl.QueryRequest = new ItemsControlQueryRequest()
                                    {
                                        DisplayMember = nameof(Client.Name),
                                        HeaderTitle =
                                            "Foi encontrado MAIS do que um CASPER no país/província/localidade selecionado.",
                                        InfoText =
                                            $"{rChild.Code}/{rChild.Name} só pode existir 1 país, província e localidade nos 'Apoios'.",
                                        ItemsSource = ovoCasperDict.Where(kvp =>
                                        {
                                            var tlCli = tl.GetFirstCliente();
                                            var kCli = kvp.Value.Client;
                                            if (kCli.EntityState != EntityState.Unchanged || tlCli?.Id == null || kCli.Id == null)
                                                return true;
                                            var tlCountryId = tlCli.Country?.Id;
                                            var kCountryId = kCli.CountryId ?? kCli.Country?.Id;
                                            if (tlCountryId != null && kCountryId != null)
                                                return tlCountryId == kCountryId;
                                            var provincia = tlCli.Address?.Provincia;
                                            var pais = provincia?.Country;
                                            if (pais is not null)
                                            {
                                                var kClienteProvinciaId = provincia.Id;
                                                var kClientePaisId = pais.Id;
                                                if (kClienteProvinciaId == kCli.ProvinceId && kClientePaisId == kCli.CountryId)
                                                {
                                                    if (kClienteProvinciaId == kCli.ProvinceId)
                                                    {
                                                        if (kClientePaisId == kCli.CountryId)
                                                        {
                                                            return true;
                                                        }
                                                        return false;
                                                    }
                                                    return false;
                                                }
                                                return false;
                                            }
                                            else if (tlCli.Address?.Freguesia?.Provincia?.CountryId != null)
                                            {
                                                var kClienteProvinciaId = tlCli.Address.Freguesia.ProvinciaId;
                                                var kClientePaisId = tlCli.Address.Freguesia.Provincia.CountryId;
                                                if (kClienteProvinciaId == kCli.ProvinceId && kClientePaisId == kCli.CountryId)
                                                {
                                                    if (kClienteProvinciaId == kCli.ProvinceId)
                                                    {
                                                        if (kClientePaisId == kCli.CountryId)
                                                        {
                                                            return true;
                                                        }
                                                        return false;
                                                    }
                                                    return false;
                                                }
                                                return false;
                                            }
                                            return false;
                                        }).Select(kvp => kvp.Value.Client).Distinct()
                                    };
                                    throw new InvalidOperationException($"Foi encontrado MAIS do que um cliente no " +
                                                                        $"país/província/localidade selecionado.\r\n" +
                                                                        $"{rChild.Code}/{rChild.Name} só pode existir" +
                                                                        $" 1 País, Provincia e Localidade nos Apoios.");
                                }
                            }
                        }
                    }
                }
            }

            // Reached only when every group passes its checks, so the items control is hidden
            // again.
            _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Collapsed;

            return document;
        }
        catch (Exception)
        {
            throw;
        }
    }

    #endregion
#nullable disable

    #region Allocate

    /// <summary>
    /// Completes farms and clients, then blocks Egg documents that have unpaired allocations and RP
    /// supply orders that have unallocated lines. After that it takes the automatic, production-run
    /// or plain path. Errors are reported here rather than rethrown: InvalidOperationException as
    /// information, ArgumentNullException as an error, and anything else is logged and shown.
    /// </summary>
    public async Task Allocate(bool publish = false)
    {
        try
        {
            // Needs a saved document; a null Id throws InvalidOperationException, which the
            // matching catch below shows as information.
            var context = await _restAPIClient.GetDocumentSiteContextAsync(Document.Id!.Value);

            // Gives the document an empty farm when it has none, so later steps find a non-null
            // Farm.
            if (_document.Farm == null)
            {
                _document.Farm = new DocumentFarm();
            }
            await CompleteFarmsAsync();

            _documentMasterDataManager.CompleteClients(_document);

            if (_document.DocumentType == DocumentType.Egg)
            {
                // Only allocations without a logistic unit need pairings here. A single unpaired
                // allocation blocks the whole allocation and lists every offender.
                var leftWithNoPairings = _document.DocumentLines.SelectMany(dl =>
                    dl.Allocations
                        .Where(al => al.LogisticUnitId == null && !al.HasAllPairings)).ToList();

                if (leftWithNoPairings.Any())
                {
                    _itemsControl.StockVisibilityFlag = ItemsControlVisibilityFlag.Hidden;
                    _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Visible;
                    _itemsControl.QueryRequest = new ItemsControlQueryRequest()
                    {
                        DisplayMember = "FullInfo",
                        ItemTemplateName = $"{nameof(UI.DataTemplates)}/NotAllocatedDataTemplate.xaml",
                        HeaderTitle = "Existem alocações que não foram informados os emparelhamentos.",
                        InfoText = "Só é possível alocar após informar os emparelhamentos",
                        ItemsSource = leftWithNoPairings
                    };

                    throw new InvalidOperationException($"Existem {leftWithNoPairings.Count} alocações " +
                        $"que não foram informados os emparelhamentos pelo que não foram feitas alocações:" +
                        $"\r\nNeste caso, cebulas/batatas/shell etc...");
                }
            }

            // Pending order lines stop allocation without an exception. A message box is shown,
            // the view switches to the first tab, and the method returns.
            if (IsRpSupplyOrder() && _document.AllocateEggs == true)
            {
                var items = await _documentManager.GetRpSupplyOrderPendingItemsAsync(_document.Id!.Value);
                if (items.Any())
                {
                    _itemsControl.StockVisibilityFlag = ItemsControlVisibilityFlag.Hidden;
                    _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Visible;
                    _itemsControl.QueryRequest = new ItemsControlQueryRequest
                    {
                        DisplayMember = "FullInfo",
                        ItemTemplateName = $"{nameof(UI.DataTemplates)}/NotAllocatedDataTemplate.xaml",
                        HeaderTitle = "Existem linhas de encomenda sem lote alocado.",
                        InfoText = "Só é possível confirmar o documento depois de todas as linhas de encomenda estarem alocadas a um lote.",
                        ItemsSource = items
                    };
                    System.Windows.MessageBox.Show(
                        $"Existe{(items.Count > 1 ? "m" : "")} {items.Count} linha{(items.Count > 1 ? "s" : "")} de encomenda que não foi alocada a um lote.\r\n" +
                        $"Confirme as linhas assinaladas antes de confirmar o Documento RP.\r\n" +
                        $"(Botão inferior direito)",
                        "Linhas por alocar", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    SelectedTabIndex = 0;
                    return;
                }
            }

            // Automatic path. When automatic allocation is enabled, a false result from
            // AllocateAutomaticProductionAsync aborts. The supply-order pass gets an empty
            // allocation list, so no lots or reconciliation rows match, and any line with a
            // positive quantity goes straight to the stock check, which throws when stock is
            // short. The pending lists it fills are not saved on this path.
            if ((_document.AllocateAutomatically == true
                || DocumentTypesForAutomaticProduction.Contains(_document.DocumentType)))
            {
                if (EnableAutomaticProductionAllocation)
                {
                    if (!await AllocateAutomaticProductionAsync(_document, publish))
                        return;
                }

                var result = await TryAllocateRpSupplyOrderAsync([], CancellationToken.None);

                //The AutomaticProduction saving occurs on AllocateAutomaticProductionAsync, so the document is not touched at this point
                await ShowAllocationReconciliationAsync();
                return;
            }

            else if (_document.DocumentType == DocumentType.ProductionRun)
            {
                // The remainder snapshot is taken before allocation replaces the document, so it
                // reflects the state the user confirmed.
                var productionRunRemainder = BuildProductionRunRemainderSnapshot();
                // Document is reassigned even when allocation fails, because the method then
                // returns the document it was given. The flag, not the return value, tells whether
                // the allocation succeeded.
                Document = await AllocateProdRunDocumentAsync(_document);
                if (!_prodRunAllocationSucceeded)
                    return;

                if (productionRunRemainder.HasAnyRemainder)
                {
                    PrintReportService.ProductionRunRemainder = productionRunRemainder;
                    SelectedTabIndex = 0;
                }

                await ShowAllocationReconciliationAsync();

                // A remainder also saves the document and sends the loss report to print and
                // preview; without one, nothing else is sent.
                if (productionRunRemainder.HasAnyRemainder)
                {
                    await _documentManager.UpdateAsync(_document);
                    await _documentManager.SendToPrintAndPreviewPdfAsync(_document.Id!.Value, DocumentTypeReport.ProductionRunLossReport);
                }
                return;
            }

            // Plain path: swaps in a print-safe copy and marks the document allocated without
            // saving it here. It then tells every open view to refresh through the weak-reference
            // messenger.
            _document = DocumentSerializationHelper.ToPrintSafeDocument(_document);
            DocumentStatus = "Alocado";

            WeakReferenceMessenger.Default.Send(new UpdateOpenedViews() { });

            await ShowAllocationReconciliationAsync();
        }
        catch (ArgumentNullException exnn)
        {
            MessageBox.Show($"Argumento nulo:\r\n{exnn.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        catch (InvalidOperationException exio)
        {
            MessageBox.Show($"{exio.Message}", "Informação", MessageBoxButton.OK, MessageBoxImage.Information);
        }
        catch (Exception ex)
        {
            _appLogger.Exception(ex, "While trying to allocate");
            MessageBox.Show($"{ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    /// <summary>
    /// Returns false when the user declines the APPETCC prompt or the document has no production
    /// groups, and true after saving. For Apoio documents whose groups target an Apoio farm
    /// document, it first asks the server about conflicting allocations for the date and site, and
    /// any result name other than "noConflicts" throws the server's message. Incubation allocation
    /// then changes localDocument in place before it is saved.
    /// </summary>
    private async Task<bool> AllocateAutomaticProductionAsync(Document localDocument, bool publish)
    {
        // Groups are bucketed by target farm, and only the first group in each bucket is checked
        // for an Apoio farm document.
        bool? isApoio = localDocument.GetProductionGroups().GroupBy(v =>
                v.Target!.DocumentFarmId)
            .Any(g => g.First().Target!.DocumentFarm.Document.DocumentType == DocumentType.Apoio);
        if (isApoio == true && localDocument.DocumentType == DocumentType.Apoio)
        {
            var result = await _restAPIClient.HasAllocationPerDateAndSiteAsync(
                (DateTime)EffectiveCompletionDate!,
                LocalDateTime.Now,
                (Guid)SelectedProductionCentre!.Id,
                _document.Id,
                isApoio.Value);
            if (result.Name != "noConflicts")
            {
                throw new InvalidOperationException(result.Message);
            }

            // The prompt appears only when some line's product is included in the allocation label
            // and the document has no APPETCC. Declining returns false with nothing saved.
            var egg = localDocument.DocumentLines
                .FirstOrDefault(dl => dl.Product?.IncludedInAllocationLabel == true);
            if (egg != null && localDocument.APPETCC == null)
            {
                var confirm = await DialogService.ConfirmAsync(
                    "Documento Apoio sem APPETCC",
                    "O documento não tem um APPETCC. Verifique se é para colar os códigos CASPER aos ovos.\r\n" +
                    "Se sim, tem de fazer o download do(s) APPETCC na loja e voltar a associar a este documento.\r\n\r\n" +
                    "Continuar com a alocação?",
                    Application.Current.MainWindow as Window);

                if (!confirm) return false;
            }
        }

        // The return value is not needed, because the Apoio allocations are added to this same
        // instance.
        await AllocateIncubationDocumentAsync(localDocument);

        var groups = localDocument.GetProductionGroups();
        if (!groups.Any())
        {
            _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Visible;
            return false;
        }

        // The save runs inside PreserveProductionBatchAsync, and the publish flag is sent as its
        // text form, "True" or "False". The result replaces _document.
        _document = await DocumentSerializationHelper.PreserveProductionBatchAsync(
            localDocument, async d =>
            {
                await _documentManager.UpdateAutomaticAllocation(d, publish.ToString());
                return d;
            });

        _automaticAllocation = true;
        DocumentStatus = "Alocado";
        // The usage counter for the RPDocuments key drops by 1 only after a successful save.
        await _restAPIClient.ReduceFromUsageCounter(new ConfigKeys() { Key = "RPDocuments", Value = "1" });
        return true;
    }

#nullable enable
    /// <summary>
    /// Reorders the reared-bird groups by target reference date, runs the batch allocation service,
    /// and checks each production-batch line against its allocated total. Only then does it save a
    /// print-safe copy. Errors are shown inside this method, and the original document is returned
    /// with the success flag still false; success returns the saved copy, which also becomes
    /// _document.
    /// </summary>
    private async Task<Document> AllocateProdRunDocumentAsync(Document document)
    {
        _prodRunAllocationSucceeded = false;
        try
        {
            var productionGroups = document.GetProductionGroups(EggProductionSystemType.AvesRecria)
                .OrderBy(v => v.Target?.ReferenceAsDateTime).ToList();

            // With no valid group, the warning is shown and the original document comes back with
            // the flag still false, so Allocate stops.
            if (!productionGroups.Any())
            {
                MessageBox.Show($"Não foi encontrado nenhum lote das 'aves de recria' válido. \r\n" +
                $"Tem de criar uma nova guia de consumo ou por em modo de edição uma existente (Botão F7)\r\n" +
                $"Certifique-se que a guia de consumo não foi emitida a cliente.",
                $"{App.AppName} - Aviso", MessageBoxButton.OK, MessageBoxImage.Warning);
                return document;
            }

            await BatchAutomaticProductionAllocationService.AllocateAsync(_pcs, _bam, _rm, productionGroups);

            foreach (var docLine in document.DocumentLines)
            {
                if (docLine.Resource?.IsEggProductionSystemTypes == true &&
                    (docLine.Resource?.IsProductionBatch == true ||
                     docLine.Resource?.IsVaccineProductionBatch == true))
                {
                    // The ratio is 1 − quantity / (allocated + 0.1); the 0.1 keeps the divisor
                    // above zero. Quantity 120 against 100 allocated gives about −0.199 and
                    // blocks; 110 gives about −0.099 and passes. A lower quantity gives a positive
                    // value and always passes, and a null quantity counts as 0.
                    var percent = 1 - (docLine.Quantity ?? 0) / (docLine.Allocations.Sum(dla => dla.Quantity) + 0.1m);
                    if (percent <= -0.1m)
                    {
                        _itemsControl.VisibilityFlag = ItemsControlVisibilityFlag.Visible;
                        _itemsControl.StockVisibilityFlag = ItemsControlVisibilityFlag.Hidden;
                        _itemsControl.GridRowDetailsTemplateName = null;
                        _itemsControl.QueryRequest = new ItemsControlQueryRequest()
                        {
                            DisplayMember = "[FullInfo]",
                            ItemTemplateName = $"{nameof(UI.DataTemplates)}/NotAllocatedDataTemplate.xaml",
                            HeaderTitle = "Foram preenchidas + de 10% de quantidades face ao globalMEAT",
                            InfoText = $"As quantidades do 'ProdRun' não pode ser 10% + do que o globalMEAT",
                            ItemsSource = new[] { docLine }
                        };

                        var gguUrl = !string.IsNullOrWhiteSpace(_guiaGuideUrl) ? _guiaGuideUrl : string.Empty;
                        MessageBox.Show(
                                        $"O 'ProdRun' indica {docLine.Quantity} para {docLine.Resource?.Name}, \r\n " +
                                        $"mas no 'globalMEAT' tem {docLine.Allocations.Sum(dla => dla.Quantity)}.\r\n" +
                                        $"A guia de consumo \r\n" +
                                        $"ID - '{gguUrl}'.",
                                        "Só é possivel continuar se as quantidades forem iguais e não 10 + para mais ou para menos!!!",
                                        MessageBoxButton.OK, MessageBoxImage.Warning);

                        // Without a guide URL the message sends the user back to GSFarm; with one,
                        // the URL is added to the text.
                        if (string.IsNullOrWhiteSpace(gguUrl))
                            throw new InvalidOperationException($"O 'ProdRun' não poder ser + ou - que 10% do '{docLine.Allocations.Sum(dla => dla.Quantity)}' no 'globalMEAT'." +
                                                                $"\r\nTem de voltar ao GSFarm e tentar efetuar a alocação");

                        throw new InvalidOperationException($"O 'ProdRun' não poder ser + ou - que 10% do '{docLine.Allocations.Sum(dla => dla.Quantity)}' no 'globalMEAT'." +
                                                            $"\r\nTem de entrar no link abaixo, se deixa entrar, e voltar ao GSFarm e tentar efetuar a alocação" +
                                                            $"\r\n\r\n {_guiaGuideUrl} ");
                    }
                }
            }

            // Automatic parameters are cleared only after every line passes the check, just before
            // saving.
            _autoParameters.Clear();

            var document2 = DocumentSerializationHelper.ToPrintSafeDocument(document);
            await _documentManager.UpdateAutomaticProductionRunAllocation(document2);

            _prodRunAllocationSucceeded = true;
            return _document = document2;
        }
        catch (ArgumentNullException exnn)
        {
            MessageBox.Show($"Argumento nulo:\r\n" +
                $"{exnn.Message}",
                "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        catch (InvalidOperationException exio)
        {
            MessageBox.Show($"{exio.Message}",
                "Informação", MessageBoxButton.OK, MessageBoxImage.Information);
        }
        catch (Exception ex)
        {
            _appLogger.Exception(ex);
            MessageBox.Show($"{ex.Message}",
                "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        // Reached only through a caught error; the caller gets back the document it passed in.
        return document;
    }
#nullable disable

    #endregion
}

/// <summary>
/// Positional record with value equality; the product id is optional and defaults to null.
/// </summary>
public record AutomaticAllocationHelper(string ObjectID,
    Guid CollectionCentreId,
    Guid? ProdId = null);

/// <summary>
/// Pairs a document line with one of its farm resource allocations, compared by value.
/// </summary>
public record ZAllocation(DocumentLine DocumentLine, FarmResourceAllocation FarmResourceAllocation);
