/*
 * Edits one receiving allocation of a document line in a dialog. The constructor works on a copy
 * of the allocation and lists the given pallets. The user sets quantity, lot, date and pallet by
 * hand or by scanning. HandleTextInputAsync first tries the scanned text as a pallet label, then
 * as a barcode read by the BarcodeProcessor for the document's supplier. Confirm writes the fields
 * back onto the copy, replacing the lot when its code or date changed, and raises RequestClose
 * with it. Cancel, and confirm in view mode, raise it with false and null.
 */
using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Processors;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Confirms goods received on a document line: the quantity, the supplier's lot and best-before
/// date, and the pallet they are put on. Scanning a pallet label picks the pallet; scanning a GS1
/// code fills the lot, the date and the quantity it carries.
/// </summary>
public partial class DocumentLineAllocationReceiptViewModel : ObservableObject, ITextInputHandler
{
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly BarcodeProcessor _barcodeProcessor;

    private readonly Document _document;
    private readonly DocumentLine _documentLine;
    private readonly DocumentLineAllocation _allocation;

    /// <summary>
    /// Invoked with (true, allocation) on confirm and (false, null) on cancel.
    /// </summary>
    public event Action<bool, DocumentLineAllocation?>? RequestClose;

    public bool IsViewMode { get; }

    public string ProductName => _allocation.Product?.Name ?? _documentLine.Product?.Name ?? string.Empty;

    public string UomName => _allocation.UOM?.Name ?? _documentLine.UOM?.Name ?? string.Empty;

    /// <summary>
    /// The quantity still ordered on the line, shown as a guide; zero when nothing was ordered.
    /// </summary>
    public decimal OrderedQuantity => _documentLine.OrderedQuantity;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial decimal Quantity { get; set; }

    [ObservableProperty]
    public partial string LotCode { get; set; } = string.Empty;

    [ObservableProperty]
    public partial DateTime? BestBeforeDate { get; set; }

    public ObservableCollection<HandlingUnit> HandlingUnits { get; } = [];

    [ObservableProperty]
    public partial HandlingUnit? SelectedHandlingUnit { get; set; }

    public DocumentLineAllocationReceiptViewModel(
        bool isViewMode,
        Document document,
        DocumentLine documentLine,
        DocumentLineAllocation documentLineAllocation,
        List<HandlingUnit> handlingUnits,
        BarcodeProcessor barcodeProcessor)
    {
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _barcodeProcessor = barcodeProcessor;

        IsViewMode = isViewMode;
        _document = document;
        _documentLine = documentLine;
        // Edited on a copy, so cancelling leaves the caller's allocation unchanged.
        _allocation = documentLineAllocation.GetClone();

        foreach (var handlingUnit in handlingUnits)
        {
            HandlingUnits.Add(handlingUnit);
        }

        Quantity = _allocation.Quantity;
        LotCode = _allocation.Lot?.Code ?? string.Empty;
        BestBeforeDate = _allocation.Lot?.BestBeforeDate;
        // Prefers the listed pallet with the same id, so the selection is the same object the list
        // holds. A pallet whose id is null never matches here and falls back to the allocation's
        // own pallet object.
        SelectedHandlingUnit = HandlingUnits.FirstOrDefault(hu => hu.Id != null && hu.Id == _allocation.DestinationHandlingUnitId)
            ?? _allocation.DestinationHandlingUnit;
        // The fallback pallet is appended so the list can show the current selection.
        if (SelectedHandlingUnit != null && !HandlingUnits.Contains(SelectedHandlingUnit))
        {
            HandlingUnits.Add(SelectedHandlingUnit);
        }
    }

    public async Task HandleTextInputAsync(string text)
    {
        if (IsViewMode || string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        text = text.Trim();

        // A pallet label selects the pallet the goods go on.
        var handlingUnit = HandlingUnits.FirstOrDefault(hu => hu.HandlingUnitIdentifier == text)
            ?? await _handlingUnitService.FindByLabelCodeAsync(text);
        // A pallet found either in the list or through the service ends processing, so the text is
        // not also read as a barcode.
        if (handlingUnit != null)
        {
            SelectPallet(handlingUnit);
            return;
        }

        // Text that names no pallet is parsed as a barcode with the document's supplier id; a
        // result without GS1 data leaves every field unchanged.
        var result = await _barcodeProcessor.ProcessIncoming(text, _document.SupplierId);
        if (result.Gs1Data == null)
        {
            return;
        }

        // An SSCC selects its pallet, but processing goes on, so the lot, date and quantity from
        // the same scan are applied too; an SSCC with no known pallet is ignored.
        if (!string.IsNullOrWhiteSpace(result.Gs1Data.Sscc))
        {
            var pallet = await _handlingUnitService.FindByLabelCodeAsync(result.Gs1Data.Sscc);
            if (pallet != null)
            {
                SelectPallet(pallet);
            }
        }

        if (!string.IsNullOrWhiteSpace(result.Gs1Data.BatchOrLot))
        {
            LotCode = result.Gs1Data.BatchOrLot;
        }

        // The best-before date is preferred over the expiration date, and with neither the date
        // already entered is kept; a code carrying only an expiration date sets that date.
        BestBeforeDate = result.Gs1Data.BestBeforeDate ?? result.Gs1Data.ExpirationDate ?? BestBeforeDate;

        // A variable count is taken before a trade item count; when both are absent the quantity
        // stays as it was.
        if ((result.Gs1Data.VariableCount ?? result.Gs1Data.TradeItemCount) is { } count)
        {
            Quantity = count;
        }
    }

    private void SelectPallet(HandlingUnit handlingUnit)
    {
        // Matching by id selects the instance already listed rather than the service's copy; a
        // pallet not yet listed is appended first.
        var listed = HandlingUnits.FirstOrDefault(hu => hu.Id == handlingUnit.Id);
        if (listed == null)
        {
            HandlingUnits.Add(handlingUnit);
            listed = handlingUnit;
        }

        SelectedHandlingUnit = listed;
    }

    [RelayCommand]
    private void ClearHandlingUnit()
    {
        SelectedHandlingUnit = null;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        // Nothing can be edited in view mode, so confirming closes the same way as cancelling.
        if (IsViewMode)
        {
            RequestClose?.Invoke(false, null);
            return;
        }

        // A quantity of zero or less shows a warning and keeps the dialog open without touching
        // the allocation.
        if (Quantity <= 0)
        {
            _messageDialogService.Show("Quantidade inválida", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        _allocation.Quantity = Quantity;
        _allocation.DestinationHandlingUnit = SelectedHandlingUnit;
        _allocation.DestinationHandlingUnitId = SelectedHandlingUnit?.Id;

        // An empty lot code removes the lot, while an unchanged code and date keep the existing
        // lot and its id.
        if (string.IsNullOrWhiteSpace(LotCode))
        {
            _allocation.Lot = null;
            _allocation.LotId = null;
        }
        else if (_allocation.Lot?.Code != LotCode.Trim() || _allocation.Lot.BestBeforeDate != BestBeforeDate)
        {
            // A changed lot is a new lot of the supplier for this product.
            _allocation.Lot = new Lot
            {
                Code = LotCode.Trim(),
                SupplierLotCode = LotCode.Trim(),
                ProductId = _allocation.ProductId,
                SupplierId = _document.SupplierId,
                BestBeforeDate = BestBeforeDate,
            };
            // The id is cleared so the new lot is not linked to the previous lot's record.
            _allocation.LotId = null;
        }

        RequestClose?.Invoke(true, _allocation);
    }

    /// <summary>
    /// In view mode the command stays enabled so the dialog can be closed; otherwise it needs a
    /// positive quantity, and it is re-evaluated whenever Quantity changes.
    /// </summary>
    private bool CanConfirm() => IsViewMode || Quantity > 0;

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
