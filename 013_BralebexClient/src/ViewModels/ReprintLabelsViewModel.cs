/*
 * Lists the handling units of documents of one document type bound for a chosen warehouse on a
 * chosen date, and reprints a pallet label for the selected unit. The constructor resolves its
 * services, sets the starting warehouse and begins an initial load. Changing the warehouse or the
 * date reloads the list. A version counter makes sure that only the newest of several overlapping
 * loads fills the list. Printing uses the printer and report file given at construction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Bralebex.Client.ViewModels;

public partial class ReprintLabelsViewModel : ObservableObject
{
    readonly IDocumentService _documentService;
    readonly DocumentPrintingService _documentPrintingService;
    readonly DocumentType _documentType;
    readonly string _printer;
    readonly string _reportFile;

    [ObservableProperty]
    List<Location> warehouses = [];

    [ObservableProperty]
    Location selectedWarehouse;

    [ObservableProperty]
    DateTime selectedDate = DateTime.Today;

    [ObservableProperty]
    ObservableCollection<KeyValuePair<DocumentModel, HandlingUnit>> handlingUnits = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
    KeyValuePair<DocumentModel, HandlingUnit>? selectedHandlingUnit;

    public event Action<bool> RequestClose;

    /// <summary>
    /// Incremented at the start of each refresh. Example: refresh 1 awaits the query, the date
    /// changes, and refresh 2 sets this to 2; when refresh 1 resumes, 1 != 2, so it returns without
    /// adding stale rows.
    /// </summary>
    int _refreshVersion;

    public ReprintLabelsViewModel(DocumentType documentType, string printer, string reportFile, List<Location> warehouses, Location defaultWarehouse)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();

        _documentType = documentType;
        _printer = printer;
        _reportFile = reportFile;
        Warehouses = warehouses;
        // If the default differs from the field's current value, the generated setter already
        // starts a refresh; the counter lets the later refresh from InitializeAsync win.
        SelectedWarehouse = defaultWarehouse;

        InitializeAsync();
    }

    async Task InitializeAsync()
    {
        await Task.WhenAll(
            RefreshHandlingUnits()
        );
    }

    public async Task RefreshHandlingUnits()
    {
        var version = ++_refreshVersion;
        // Cleared before the await, so the old rows disappear at once rather than when the query
        // returns.
        HandlingUnits.Clear();

        var handlingUnitPairs = new List<KeyValuePair<DocumentModel, HandlingUnit>>();
        var documentFilter = new DocumentFilter
        {
            DocumentTypeId = this._documentType.Id.Value,
            DestinationLocationId = this.SelectedWarehouse.Id.Value,
            Date = this.SelectedDate,
        };
        var documents = await _documentService.GetAllAsync(filter: documentFilter, includes: DocumentUtil.DocumentIncludes);
        if (version != _refreshVersion) return;
        foreach (var itemDocument in documents)
        {
            var document = new DocumentModel(itemDocument);
            // Each handling unit becomes its own row paired with its parent document, so one
            // document can show up several times.
            foreach (var handlingUnit in document.HandlingUnits)
            {
                handlingUnitPairs.Add(new KeyValuePair<DocumentModel, HandlingUnit>(document, handlingUnit));
            }
        }
        // OrderByDescending is a stable sort, so units sharing a document, and therefore a
        // barcode, keep their original relative order.
        handlingUnitPairs = [.. handlingUnitPairs.OrderByDescending(x => x.Key.Barcode)];

        foreach (var pair in handlingUnitPairs)
        {
            HandlingUnits.Add(pair);
        }
    }

    [RelayCommand]
    void Close()
    {
        RequestClose?.Invoke(false);
    }

    [RelayCommand(CanExecute = nameof(CanPrint))]
    async Task Print()
    {
        // Guards direct calls that bypass CanPrint.
        if (!this.SelectedHandlingUnit.HasValue) return;

        var document = SelectedHandlingUnit.Value.Key;
        // Only the parent document's id is sent; the selected handling unit itself is not passed
        // on.
        await _documentPrintingService.PrintPalletLabels(document.Id.Value, _printer, _reportFile, 1);
    }

    bool CanPrint()
    {
        return SelectedHandlingUnit.HasValue;
    }

    async partial void OnSelectedWarehouseChanged(Location oldValue, Location newValue)
    {
        await RefreshHandlingUnits();
    }

    async partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
    {
        await RefreshHandlingUnits();
    }
}
