/*
 * Drives a screen for recording a receipt of eggs from a supplier. It loads locations and
 * suppliers into bound collections, lets the user build document lines through a line dialog, and
 * saves those lines as one document. InitializeAsync has to find the "finished" status, the "RM"
 * document type and a series before Validate or Save can use them, and only then refreshes the
 * lists. Lines stay in Items until Save, which validates the form, renumbers the lines, points
 * every allocation at the chosen location and stores the document. On terminals with offline
 * support the saved document is then synchronised straight away.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

public partial class EggReceiptViewModel : ObservableObject
{
    // injected services
    private readonly IDocumentService _documentService;
    private readonly IDocumentSynchronizer _documentSynchronizer;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ISeriesService _seriesService;
    private readonly SessionManager _sessionManager;
    private readonly ISupplierService _supplierService;
    private readonly ITerminalService _terminalService;
    private readonly IUOMService _uomService;

    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;

    // other data
    private List<DocumentStatus> _documentStatuses;
    /// <summary>
    /// Status given to every saved receipt, found by the code "finished", so each receipt is stored
    /// as already closed.
    /// </summary>
    private DocumentStatus _closedDocumentStatus;
    /// <summary>
    /// Document type with code "RM", used by the line dialog's document, the last-date lookup and
    /// the saved document.
    /// </summary>
    private DocumentType _documentType;
    /// <summary>
    /// First series matching the session's offline setting; its Id goes into the last-date check
    /// and the saved document.
    /// </summary>
    private Series _series;

    // fields
    [ObservableProperty]
    public partial DateTime Date { get; set; } = DateTime.Today;

    [ObservableProperty]
    public partial string SupplierDocumentReference { get; set; } = string.Empty;

    [ObservableProperty]
    public partial ObservableCollection<Location> Locations { get; set; } = [];

    [ObservableProperty]
    public partial Location SelectedLocation { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Supplier> Suppliers { get; set; } = [];

    [ObservableProperty]
    public partial Supplier SelectedSupplier { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<DocumentLine> Items { get; set; } = [];

    /// <summary>
    /// Changing the selection makes the edit and delete commands check again whether they can run.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteLineCommand))]
    public partial DocumentLine SelectedItem { get; set; }

    public EggReceiptViewModel(
        IDocumentService documentService,
        IDocumentSynchronizer documentSynchronizer,
        IDocumentStatusService documentStatusService,
        IDocumentTypeService documentTypeService,
        ILocationService locationService,
        IMessageDialogService messageDialogService,
        IProductService productService,
        ISeriesService seriesService,
        SessionManager sessionManager,
        ISupplierService supplierService,
        ITerminalService terminalService,
        IUOMService uomService,
        IEntityEventStore entityEventStore,
        IUIThreadHelper uiThreadHelper)
    {
        _documentService = documentService;
        _documentSynchronizer = documentSynchronizer;
        _documentStatusService = documentStatusService;
        _documentTypeService = documentTypeService;
        _locationService = locationService;
        _messageDialogService = messageDialogService;
        _productService = productService;
        _seriesService = seriesService;
        _sessionManager = sessionManager;
        _supplierService = supplierService;
        _terminalService = terminalService;
        _uomService = uomService;
        _entityEventStore = entityEventStore;
        _uiThreadHelper = uiThreadHelper;

        // Started without being awaited, so the constructor returns before the lookups and lists
        // have loaded; failures surface through the catch in InitializeAsync instead of being
        // thrown here.
        InitializeAsync();
    }

    [RelayCommand]
    private void SupplierClear()
    {
        SelectedSupplier = null;
    }

    [RelayCommand]
    private void SupplierSearch()
    {
        // Only active suppliers that supply eggs are offered, and the selection is replaced only
        // when the user confirms, so cancelling keeps the current supplier.
        var dialog = new SupplierSearchDialog(new SupplierFilter() { IsActive = true, SuppliesEggs = true }, false);
        var result = dialog.ShowDialog();
        if (result == true) SelectedSupplier = dialog.Result;
    }

    private async Task InitializeAsync()
    {
        try
        {
            _documentStatuses = await _documentStatusService.GetAllAsync();
            // First throws when no status, type or series matches; the catch below turns that into
            // an error message and leaves the remaining fields null.
            _closedDocumentStatus = _documentStatuses.First(ds => ds.Code == "finished");

            var documentTypes = await _documentTypeService.GetAllAsync();
            _documentType = documentTypes.First(d => d.Code == "RM");

            var series = await _seriesService.GetAllAsync(filter: new SeriesFilter
            {
                IsOffline = _sessionManager.HasOfflineSupport,
            });
            // The series list is filtered by whether the session supports offline work, and the
            // first match is taken.
            _series = series.First();

            // The lists load only after every lookup has succeeded.
            await RefreshDataAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message, "Erro - SupplierReceiptViewModel.LoadDataAsync");
        }
    }

    protected async Task RefreshDataAsync()
    {
        // Both lists load at the same time, and this method finishes once both have finished.
        Task[] tasks = [ RefreshLocations(), RefreshSuppliers() ];
        await Task.WhenAll(tasks);
    }

    protected async Task RefreshLocations()
    {
        // The bound collection is changed on the UI thread. The selected location is kept by Id
        // across the reload: its Id is read before the list is cleared, then the matching new
        // object is selected, or nothing if that location is gone.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var locations = await _locationService.GetAllAsync();
            Guid? selectedLocationId = null;
            if (SelectedLocation != null) selectedLocationId = SelectedLocation.Id;

            Locations.Clear();
            foreach (var location in locations) Locations.Add(location);

            SelectedLocation = null;
            if (selectedLocationId != null)
            {
                SelectedLocation = locations.FirstOrDefault(p => p.Id == selectedLocationId);
            }
        });
    }

    protected async Task RefreshSuppliers()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Same reload as for locations, so the selected supplier survives only if a supplier
            // with the same Id comes back.
            var suppliers = await _supplierService.GetAllAsync(null, null);
            Guid? selectedSupplierId = null;
            if (SelectedSupplier != null) selectedSupplierId = SelectedSupplier.Id;

            Suppliers.Clear();
            foreach (var supplier in suppliers) Suppliers.Add(supplier);

            SelectedSupplier = null;
            if (selectedSupplierId != null)
            {
                SelectedSupplier = suppliers.FirstOrDefault(p => p.Id == selectedSupplierId);
            }
        });
    }

    /// <summary>
    /// The line dialog sees the receipt as its document: incoming goods of the supplier, put into
    /// the destination location.
    /// </summary>
    private DocumentModel CreateDocumentModel() => new(new Document
    {
        DocumentType = _documentType,
        DocumentTypeId = _documentType.Id,
        Supplier = SelectedSupplier,
        SupplierId = SelectedSupplier?.Id,
        DestinationLocation = SelectedLocation,
        DestinationLocationId = SelectedLocation?.Id,
        DocumentLines = [.. Items],
    });

    [RelayCommand]
    public void AddLine()
    {
        // The dialog gets a snapshot of the current document, so it can see the supplier, the
        // destination and the lines already added; cancelling or a null result adds nothing.
        var dialog = new DocumentLineDetailDialog(false, CreateDocumentModel(), null, []);
        if (dialog.ShowDialog() != true || dialog.Result == null) return;

        // Selecting the new line turns on the edit and delete commands.
        Items.Add(dialog.Result);
        SelectedItem = dialog.Result;
    }

    [RelayCommand(CanExecute = nameof(CanEditLine))]
    public void EditLine()
    {
        // The dialog edits a copy, so cancelling leaves the line as it was.
        var index = Items.IndexOf(SelectedItem);
        var dialog = new DocumentLineDetailDialog(false, CreateDocumentModel(), SelectedItem, []);
        // If the selected line is no longer in Items, index is -1 and the dialog's result is
        // dropped.
        if (dialog.ShowDialog() != true || dialog.Result == null || index < 0) return;

        // Replacing by index keeps the line in the same position in the list.
        Items[index] = dialog.Result;
        SelectedItem = dialog.Result;
    }

    public bool CanEditLine() => SelectedItem != null;

    [RelayCommand(CanExecute = nameof(CanDeleteLine))]
    public async Task DeleteLine()
    {
        if (SelectedItem == null) return;

        // The line is removed only if the user answers Yes.
        var result = _messageDialogService.Show("Tem a certeza que quer apagar esta linha?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes) return;

        Items.Remove(SelectedItem);

        await Task.CompletedTask;
    }

    public bool CanDeleteLine() => SelectedItem != null;

    private async Task<bool> Validate()
    {
        // The checks run in this order and stop at the first failure, each with its own warning:
        // supplier document reference, supplier, destination location, at least one line, then the
        // date.
        if (string.IsNullOrWhiteSpace(SupplierDocumentReference))
        {
            _messageDialogService.Show("Documento Fornecedor inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        if (SelectedSupplier == null)
        {
            _messageDialogService.Show("Fornecedor inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        if (SelectedLocation == null)
        {
            _messageDialogService.Show("Local de Destino inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        if (Items.Count == 0)
        {
            _messageDialogService.Show("Sem linhas", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        // Validar se a data não é inferior à data do último documento
        DateTime? lastDate = await _documentService.GetLastDateAsync(_documentType.Id, _series.Id);
        // Only the day counts: a receipt dated the same day as the last document of this type and
        // series passes whatever the times, and one a day earlier fails. With no earlier document,
        // any date passes.
        if (lastDate.HasValue)
        {
            if (Date.Date < lastDate.Value.Date)
            {
                _messageDialogService.Show("Data inferior à data do último documento", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }
        }

        return true;
    }

    [RelayCommand]
    public async Task Save()
    {
        if (!await Validate()) return;

        // Header values come from the form, and the status is always the finished one.
        var document = new Document()
        {
            DocumentTypeId = _documentType.Id,
            DocumentStatusId = _closedDocumentStatus.Id,
            SeriesId = _series.Id,
            Date = this.Date,
            SupplierId = SelectedSupplier?.Id,
            SupplierDocumentReference = SupplierDocumentReference,
            DestinationLocationId = SelectedLocation.Id,
            DocumentLines = [],
        };

        // Line numbers follow the order of Items starting at 1, so three lines get 1, 2 and 3
        // whatever numbers the dialog set.
        int lineNumber = 1;
        foreach (var line in Items)
        {
            // Only the product, unit, quantity and allocations are carried from each dialog line
            // into the new line.
            var newLine = new DocumentLine()
            {
                LineNumber = lineNumber,
                ProductId = line.Product.Id,
                UOMId = line.UOM.Id,
                Quantity = line.Quantity,
                DocumentLineAllocations = line.DocumentLineAllocations,
            };

            // The goods the line dialog received go into the location chosen here.
            foreach (var allocation in newLine.DocumentLineAllocations ?? [])
            {
                // A line without an allocation list skips this loop through the empty fallback.
                allocation.DestinationLocation = SelectedLocation;
                allocation.DestinationLocationId = SelectedLocation.Id;
            }

            document.DocumentLines.Add(newLine);
            lineNumber++;
        }

        // The save returns the new document's Id, which the sync call needs.
        var documentId = await _documentService.SaveDocumentAsync(document);

        // A terminal that works offline sends the receipt to the server at once when connected.
        if (_sessionManager.HasOfflineSupport)
        {
            // Awaited before the success message, so that message appears only after the sync
            // attempt has ended.
            await _documentSynchronizer.TrySyncDocument(documentId);
        }

        _messageDialogService.Show("Sucesso", "Documento criado", MessageDialogButton.OK);
    }
}
