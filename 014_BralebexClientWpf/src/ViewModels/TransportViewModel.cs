/*
 * Sends ticked pallets of one product type from the terminal's building to a chosen destination.
 * InitializeAsync prepares the barcode processor and resolves the terminal, its building and the
 * in-transit status. It then lists destinations outside the building and loads Items. Each item
 * wraps an available stock level on a pallet, and its tick, set from the grid or from a scanned
 * label in HandleTextInputAsync, updates SelectedCount and SaveCommand. Save turns the ticked
 * stock levels into GT lines, saves the guide in transit, optionally syncs and prints it, and
 * reloads Items.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Terminal transport screens ("eggTransport", "packingMaterialTransport"): the pallets of one
/// product type in the terminal's building are listed; the operator ticks them (or scans their
/// labels) and picks where they go. Saving sends them in a transport guide (GT) that stays in
/// transit until it is received at the destination, and prints the guide.
/// </summary>
public partial class TransportViewModel : ViewModelBase, ITextInputHandler
{
    private readonly BarcodeProcessor _barcodeProcessor;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentSynchronizer _documentSynchronizer;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly ILogger<TransportViewModel> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly SessionManager _sessionManager;

    /// <summary>
    /// These come from the caller: which product type is listed and which locations may be
    /// destinations.
    /// </summary>
    private readonly Guid _productTypeId;
    private readonly LocationFilter _destinationFilter;

    /// <summary>
    /// These are set in InitializeAsync, and RefreshItemsAsync and Save rely on them.
    /// </summary>
    private Terminal _terminal = null!;
    private Location _building = null!;
    private DocumentStatus _inTransitDocumentStatus = null!;

    public ObservableCollection<SelectableItem<StockLevel>> Items { get; } = [];

    public ObservableCollection<Location> Destinations { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    public partial Location? SelectedDestination { get; set; }

    /// <summary>
    /// The count is recomputed on every read. It is raised explicitly whenever a tick changes or
    /// Items is rebuilt.
    /// </summary>
    public int SelectedCount => Items.Count(i => i.IsSelected);

    public TransportViewModel(Guid productTypeId, LocationFilter destinationFilter)
    {
        _barcodeProcessor = ServiceLocator.GetRequiredService<BarcodeProcessor>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentSynchronizer = ServiceLocator.GetRequiredService<IDocumentSynchronizer>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<TransportViewModel>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();

        _productTypeId = productTypeId;
        _destinationFilter = destinationFilter;
    }

    protected override async Task InitializeAsync()
    {
        try
        {
            // The barcode processor is initialized first, and HandleTextInputAsync depends on it.
            await _barcodeProcessor.InitializeAsync();

            _terminal = await _terminalService.FindByIdAsync(
                _sessionManager.TerminalId ?? throw new InvalidOperationException("Sessão sem terminal"),
                [nameof(Terminal.Series), nameof(Terminal.Location)])
                ?? throw new Exception("Terminal não encontrado");
            var location = _terminal.Location ?? throw new Exception("Terminal sem local definido");
            // The building is the parent of the terminal's location. If there is no parent, or it
            // cannot be found, the terminal's own location is used. For example, a terminal placed
            // in a bay under a building ships from that building.
            _building = location.ParentId.HasValue
                ? await _locationService.FindByIdAsync(location.ParentId.Value) ?? location
                : location;
            // First throws if no in-transit status exists, which ends initialization in the
            // dialog.
            _inTransitDocumentStatus = (await _documentStatusService.GetAllAsync()).First(ds => ds.Code == DocumentStatus.InTransitCode);

            // Destinations lie outside the terminal's own building.
            var destinations = (await _locationService.GetAllAsync(filter: _destinationFilter))
                .Where(l => l.Id != _building.Id && l.ParentId != _building.Id)
                .OrderBy(l => l.Name)
                .ToList();

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Destinations.Clear();
                foreach (var destination in destinations)
                {
                    Destinations.Add(destination);
                }
            });

            // Items can only be loaded once _building is known.
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao inicializar o transporte");
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    private async Task RefreshItemsAsync()
    {
        // Only stock held on pallets in the building is requested.
        var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
        {
            BuildingId = _building.Id,
            ProductTypeIds = [_productTypeId],
            HasHandlingUnit = true,
        }, false);

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            // Ticks are remembered by pallet id before the rebuild. Pallets still listed
            // afterwards come back ticked; a pallet no longer available simply drops out.
            var selectedHandlingUnitIds = Items.Where(i => i.IsSelected).Select(i => i.Item.HandlingUnit?.Id).ToHashSet();

            foreach (var item in Items)
            {
                // Handlers on the old wrappers are removed so that discarded rows no longer update
                // the count.
                item.PropertyChanged -= Item_PropertyChanged;
            }

            Items.Clear();
            // Rows without a pallet, or with nothing available, are skipped. The rest are listed
            // from the earliest entered.
            foreach (var stockLevel in stockLevels.Where(s => s.HandlingUnit != null && s.Available > 0).OrderBy(s => s.LastEnteredAt))
            {
                var item = new SelectableItem<StockLevel>(stockLevel, selectedHandlingUnitIds.Contains(stockLevel.HandlingUnit!.Id), true);
                item.PropertyChanged += Item_PropertyChanged;
                Items.Add(item);
            }

            // The count and Save state are raised once after the rebuild, because creating rows
            // with their initial tick raises no IsSelected change.
            OnPropertyChanged(nameof(SelectedCount));
            SaveCommand.NotifyCanExecuteChanged();
        });
    }

    private void Item_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only tick changes matter; other property changes of a row are ignored.
        if (e.PropertyName == nameof(SelectableItem<StockLevel>.IsSelected))
        {
            OnPropertyChanged(nameof(SelectedCount));
            SaveCommand.NotifyCanExecuteChanged();
        }
    }

    /// <summary>
    /// A scanned pallet label ticks every stock row of that pallet.
    /// </summary>
    public async Task HandleTextInputAsync(string text)
    {
        // Blank scans are ignored.
        if (string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        // The trimmed text goes to the barcode processor. A result without a pallet id matches no
        // row, just like a pallet that is not listed, and both cases give the warning.
        var result = await _barcodeProcessor.ProcessOutgoing(text.Trim());
        var items = Items.Where(i => result.HandlingUnitId != null && i.Item.HandlingUnit?.Id == result.HandlingUnitId).ToList();
        if (items.Count == 0)
        {
            _toastManager.ShowWarning($"Palete não disponível: {text}", "Transporte");
            return;
        }

        foreach (var item in items)
        {
            // A scan only ticks rows, so scanning the same label again leaves them ticked.
            item.IsSelected = true;
        }
    }

    [RelayCommand]
    private async Task Refresh()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private async Task Save()
    {
        // CanSave ensures there is a destination and at least one ticked row.
        var destination = SelectedDestination!;
        var stockLevels = Items.Where(i => i.IsSelected).Select(i => i.Item).ToList();

        try
        {
            IsBusy = true;

            // The lines come from DocumentUtil and are numbered in the order it returns them; for
            // example, three lines get 1, 2 and 3.
            var lines = await DocumentUtil.GenerateLinesFromStockLevels(stockLevels, destination, _productService);
            var lineNumber = 1;
            foreach (var line in lines)
            {
                line.LineNumber = lineNumber++;
            }

            // The guide goes from the building to the destination in the terminal's series and is
            // saved in transit. Its document time and dispatch time are both the current time.
            var document = new Document
            {
                DocumentTypeId = DocumentType.GTId,
                DocumentStatusId = _inTransitDocumentStatus.Id,
                SeriesId = _terminal.SeriesId,
                Date = DateTime.Now,
                DispatchDate = DateTime.Now,
                OriginLocationId = _building.Id,
                DestinationLocationId = destination.Id,
                DocumentLines = lines,
            };

            var documentId = await _documentService.SaveDocumentAsync(document);
            // stockLevels.Count counts the ticked rows, so a pallet with several stock rows adds
            // each of them.
            _toastManager.ShowSuccess($"{stockLevels.Count} paletes enviadas para {destination.Name}", "Transporte");

            // A terminal that works offline sends the guide to the server at once when connected.
            if (_sessionManager.HasOfflineSupport)
            {
                await _documentSynchronizer.TrySyncDocument(documentId);
            }

            // The print options for GT come from the terminal, and printing is skipped unless they
            // are valid.
            var printOptions = new TerminalModel(_terminal).GetDocumentPrintOptions(DocumentType.GTId);
            if (printOptions.IsValid())
            {
                await _documentPrintingService.PrintDocument(documentId, printOptions.Printer!, printOptions.ReportFileId!, printOptions.NumCopies, true);
            }

            // Reloading drops pallets whose stock no longer shows as available, and keeps the
            // ticks of pallets that are still listed.
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao gravar o transporte");
            _messageDialogService.Show($"Erro ao gravar: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Save is also disabled while a save is running.
    /// </summary>
    private bool CanSave() => SelectedDestination != null && Items.Any(i => i.IsSelected) && !IsBusy;
}
