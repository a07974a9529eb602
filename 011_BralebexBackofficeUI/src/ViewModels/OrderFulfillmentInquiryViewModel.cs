/*
 * Lists confirmed orders of one document type that are not yet fully fulfilled, narrowed by an
 * optional promised delivery date and an optional fulfillment state. A refresh runs at
 * construction, whenever either filter changes and whenever a document change event arrives. Each
 * refresh loads the orders, fetches their fulfillment summaries, filters them, and rebuilds Items
 * on the UI thread. A shared version counter lets only the newest refresh touch Items.
 */
#region

using System.Collections.ObjectModel;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;

#endregion

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class OrderFulfillmentInquiryViewModel : ObservableObject
{
    private readonly IDocumentService _documentService;

    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public List<FulfillmentState> FulfillmentStates { get; set; }

    [ObservableProperty] private FulfillmentStateCode? selectedFulfillmentStateCode;

    [ObservableProperty] private DateTime? selectedDueDate;

    public ObservableCollection<DocumentModel> Items { get; } = new();

    [ObservableProperty] private DocumentModel selectedItem;

    private readonly IEntityEventStore _entityEventStore;

    /// <summary>
    /// Bumped by every refresh; a refresh whose number is no longer current when it reaches the UI
    /// thread drops its results.
    /// </summary>
    private int _refreshVersion;

    public OrderFulfillmentInquiryViewModel(IDocumentService documentService, IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper, IEntityEventStore entityEventStore)
    {
        _documentService = documentService;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;
        _entityEventStore = entityEventStore;
        FulfillmentStates = FulfillmentState.List();

        // A changed document (an order or a delivery note) may change what the orders still owe.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(OnDeliveryNoteChanged);
        // Fire-and-forget: the constructor does not wait, and failures surface through the error
        // dialog in InititalizeAsync.
        _ = InititalizeAsync();
    }

    private async Task InititalizeAsync()
    {
        try
        {
            await RefreshDataAsync();
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
        }
    }

    private async Task RefreshDataAsync()
    {
    }

    /// <summary>
    /// Wraps RefreshItemsAsync for fire-and-forget callers so an exception becomes an error dialog
    /// instead of an unobserved task fault.
    /// </summary>
    private async Task RefreshItemsSafeAsync()
    {
        try
        {
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
        }
    }

    private async Task RefreshItemsAsync()
    {
        // If refreshes 1 and 2 overlap and 1 finishes last, its check sees 2 and returns, so stale
        // results never overwrite newer ones.
        var version = Interlocked.Increment(ref _refreshVersion);
        var filter = new DocumentFilter
                     {
                         DocumentTypeId = DocumentType.ECId,
                         DocumentStatusIds = [DocumentStatus.ConfirmedId],
                         PromisedDeliveryDate = SelectedDueDate
                     };

        var confirmedOrders = await _documentService.GetAllAsync(null, filter, ["Customer"]);

        var documentIds = confirmedOrders.Select(x => x.Id!.Value).Distinct().ToList();
        var fullFilmentSummaries = await _documentService.GetFulfilmentSummariesAsync(documentIds);

        // Complete orders are always dropped, so choosing Complete as the state filter yields an
        // empty list; with no state chosen, every other state is kept.
        var pendingOrderIdsEnumerable = fullFilmentSummaries.Where(x => x.Value.FulfillmentStateCode != FulfillmentStateCode.Complete);
        if (SelectedFulfillmentStateCode != null)
            pendingOrderIdsEnumerable = pendingOrderIdsEnumerable.Where(x => x.Value.FulfillmentStateCode == SelectedFulfillmentStateCode);

        var pendingOrderIds = pendingOrderIdsEnumerable.Select(x => x.Key).ToHashSet();
        // Lazy and keeps the service's order; it is enumerated only inside the UI-thread callback.
        var pendingOrders = confirmedOrders.Where(x => pendingOrderIds.Contains(x.Id!.Value));

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                                                 {
                                                     // Checked on the UI thread right before Clear, so a
                                                     // superseded refresh leaves Items untouched.
                                                     if (version != Volatile.Read(ref _refreshVersion))
                                                         return;

                                                     Items.Clear();

                                                     foreach (var order in pendingOrders)
                                                     {
                                                         var model = new DocumentModel(order);
                                                         // Cannot miss: pending ids were taken from this
                                                         // dictionary's keys.
                                                         model.FulfillmentSummary = fullFilmentSummaries[order.Id!.Value];

                                                         Items.Add(model);
                                                     }
                                                 });
    }

    /// <summary>
    /// Each filter change starts a new refresh, and the version counter discards the results of any
    /// earlier refresh still in flight.
    /// </summary>
    partial void OnSelectedFulfillmentStateCodeChanged(FulfillmentStateCode? oldValue, FulfillmentStateCode? newValue) { _ = RefreshItemsSafeAsync(); }

    partial void OnSelectedDueDateChanged(DateTime? oldValue, DateTime? newValue) { _ = RefreshItemsSafeAsync(); }

    private void OnDeliveryNoteChanged(EntityChangedEvent<Document, Guid> evt) { _ = RefreshItemsSafeAsync(); }
}
