/*
 * Builds a clone of the given allocation, or a new one for the line's product, and loads the
 * product's stock at the origin without waiting. The user picks one stock level from the list or
 * by scanning a pallet, and picking a pallet fills the quantity with all it holds. Confirm copies
 * the chosen stock's location, lot, pallet and packaging onto the clone and hands it back through
 * RequestClose. In view mode scans are ignored, Quantity is not touched and both buttons close
 * without a result.
 */
using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Processors;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Chooses the stock a document line takes: the stock of the line's product at the document's
/// origin location and the locations under it (a building's egg houses) is listed, and a scanned
/// pallet selects its stock. The allocation is confirmed with the chosen stock's location, lot,
/// pallet and packaging, for at most what is available.
/// </summary>
public partial class DocumentLineAllocationSelectionViewModel : ObservableObject, ITextInputHandler
{
    private readonly IInventoryService _inventoryService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly BarcodeProcessor _barcodeProcessor;

    private readonly Document _document;
    private readonly DocumentLine _documentLine;
    private readonly DocumentLineAllocation _allocation;

    /// <summary>
    /// Invoked with (true, allocation) on confirm and (false, null) on cancel.
    /// </summary>
    public event Action<bool, DocumentLineAllocation?>? RequestClose;

    /// <summary>
    /// When true the dialog is read-only: scans are ignored, picking a pallet leaves Quantity
    /// alone, and Confirm closes as a cancel.
    /// </summary>
    public bool IsViewMode { get; }

    /// <summary>
    /// Prefers the allocation's product, falls back to the line's, and shows an empty name when
    /// neither is loaded.
    /// </summary>
    public string ProductName => _allocation.Product?.Name ?? _documentLine.Product?.Name ?? string.Empty;

    public ObservableCollection<StockLevel> StockLevels { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial StockLevel? SelectedStockLevel { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial decimal Quantity { get; set; }

    public DocumentLineAllocationSelectionViewModel(
        bool isViewMode,
        Document document,
        DocumentLine documentLine,
        DocumentLineAllocation? documentLineAllocation,
        BarcodeProcessor barcodeProcessor)
    {
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _barcodeProcessor = barcodeProcessor;

        IsViewMode = isViewMode;
        _document = document;
        _documentLine = documentLine;
        // A null allocation starts a new one for the line's product.
        _allocation = documentLineAllocation?.GetClone() ?? new DocumentLineAllocation
        {
            ProductId = documentLine.ProductId,
            Product = documentLine.Product,
            UOMId = documentLine.UOMId,
            UOM = documentLine.UOM,
            OriginLocationId = document.OriginLocationId,
            OriginLocation = document.OriginLocation,
            DestinationLocationId = document.DestinationLocationId,
            DestinationLocation = document.DestinationLocation,
        };

        // Seeded before the stock list loads; selecting a pallet later can overwrite it (see
        // OnSelectedStockLevelChanged).
        Quantity = _allocation.Quantity;

        // Not awaited: the constructor returns before the stock list is filled, so a scan made
        // before the load ends finds an empty list.
        _ = RefreshStockLevelsAsync();
    }

    private async Task RefreshStockLevelsAsync()
    {
        // Ids already on the allocation win over the line's and document's; after a confirm the
        // origin is the chosen stock's own location, so reopening that allocation filters from
        // that location, not the document's origin.
        var productId = _allocation.ProductId ?? _documentLine.ProductId;
        var locationId = _allocation.OriginLocationId ?? _document.OriginLocationId;
        // Without a product or an origin the list stays empty, so outside view mode nothing can be
        // selected and Confirm stays disabled.
        if (productId == null || locationId == null)
        {
            return;
        }

        var filter = new InventoryFilter
        {
            ProductIds = [productId.Value],
            BuildingId = locationId.Value,
        };

        // Fetching and filling both run through the UI-thread helper, so StockLevels and
        // SelectedStockLevel, which the view binds to, change on the UI thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var stockLevels = await _inventoryService.GetStockLevelsAsync(filter, false);

            StockLevels.Clear();
            // Oldest stock comes first by LastEnteredAt; for a new allocation the pallet, lot and
            // packaging ids are all null, so the match below picks the first loose stock with no
            // lot or packaging, if there is one.
            foreach (var stockLevel in stockLevels.OrderBy(s => s.LastEnteredAt))
            {
                StockLevels.Add(stockLevel);
            }

            // An allocation being edited shows the stock it was taken from.
            SelectedStockLevel = StockLevels.FirstOrDefault(s =>
                s.HandlingUnit?.Id == _allocation.OriginHandlingUnitId &&
                s.Lot?.Id == _allocation.LotId &&
                s.ProductPackaging?.Id == _allocation.ProductPackagingId);
        });
    }

    /// <summary>
    /// Also runs when the refresh reselects an edited allocation's pallet, so its saved quantity is
    /// replaced by what the pallet now holds; a pallet with 48 available sets Quantity to 48.
    /// </summary>
    partial void OnSelectedStockLevelChanged(StockLevel? value)
    {
        // A whole pallet is taken by default; loose stock keeps the quantity typed.
        if (value?.HandlingUnit != null && !IsViewMode)
        {
            Quantity = value.Available;
        }
    }

    public async Task HandleTextInputAsync(string text)
    {
        if (IsViewMode || string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        // Only a scan that resolves to a handling unit counts; any other text is ignored without a
        // message.
        var result = await _barcodeProcessor.ProcessOutgoing(text.Trim());
        if (result.HandlingUnitId is not { } handlingUnitId)
        {
            return;
        }

        // The pallet is looked up only in the loaded stock list, so a pallet of another product,
        // at another location, or scanned before the list loads gets the warning.
        var stockLevel = StockLevels.FirstOrDefault(s => s.HandlingUnit?.Id == handlingUnitId);
        if (stockLevel == null)
        {
            _messageDialogService.Show("Volume sem stock deste produto no local de origem", "Leitura", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // Setting the selection runs OnSelectedStockLevelChanged, which fills Quantity with the
        // pallet's available amount.
        SelectedStockLevel = stockLevel;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        if (IsViewMode)
        {
            RequestClose?.Invoke(false, null);
            return;
        }

        if (SelectedStockLevel == null)
        {
            return;
        }

        // Checks the upper bound that CanConfirm does not: with 30 available, 0 or 31 is refused
        // and 30 is accepted.
        if (Quantity <= 0 || Quantity > SelectedStockLevel.Available)
        {
            _messageDialogService.Show($"Quantidade inválida (disponível: {SelectedStockLevel.Available})", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // Every stock-dependent field is overwritten, each id together with its object, so an
        // allocation moved to other stock keeps no lot, packaging or pallet from before.
        _allocation.Quantity = Quantity;
        _allocation.Lot = SelectedStockLevel.Lot;
        _allocation.LotId = SelectedStockLevel.Lot?.Id;
        _allocation.ProductPackaging = SelectedStockLevel.ProductPackaging;
        _allocation.ProductPackagingId = SelectedStockLevel.ProductPackaging?.Id;
        _allocation.OriginLocation = SelectedStockLevel.Location;
        _allocation.OriginLocationId = SelectedStockLevel.Location.Id;
        _allocation.OriginHandlingUnit = SelectedStockLevel.HandlingUnit;
        _allocation.OriginHandlingUnitId = SelectedStockLevel.HandlingUnit?.Id;
        // The pallet travels with the goods.
        _allocation.DestinationHandlingUnit = SelectedStockLevel.HandlingUnit;
        _allocation.DestinationHandlingUnitId = SelectedStockLevel.HandlingUnit?.Id;

        RequestClose?.Invoke(true, _allocation);
    }

    /// <summary>
    /// Re-evaluated when SelectedStockLevel or Quantity changes; in view mode it stays enabled so
    /// the button can close the dialog.
    /// </summary>
    private bool CanConfirm() => IsViewMode || (SelectedStockLevel != null && Quantity > 0);

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
