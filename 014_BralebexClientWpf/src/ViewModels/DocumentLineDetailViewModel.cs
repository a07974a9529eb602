/*
 * Wraps a clone of the line, or a fresh line of the document, in a DocumentLineModel and edits it
 * through commands. Product search sets the product and a unit. The allocation commands open a
 * receipt dialog for incoming documents or a stock selection dialog otherwise, and store each
 * result as a DocumentLineAllocationModel. Every change to the allocation collection recalculates
 * the line's quantity and re-evaluates whether the product may still change. Confirm checks
 * product and unit, copies the allocation models back onto the line entity and returns it through
 * RequestClose.
 */
using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Processors;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Edits one line of a terminal document: its product and unit, and the allocations that make up
/// its quantity. The dialog works on a copy of the line, so cancelling leaves the document as it
/// was.
/// </summary>
public partial class DocumentLineDetailViewModel : ObservableObject
{
    private readonly BarcodeProcessor _barcodeProcessor;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;

    private readonly DocumentModel _documentModel;
    /// <summary>
    /// Passed unchanged to both allocation dialogs.
    /// </summary>
    private readonly List<HandlingUnit> _handlingUnits;

    /// <summary>
    /// Invoked with (true, line) on confirm and (false, null) on cancel.
    /// </summary>
    public event Action<bool, DocumentLine?>? RequestClose;

    public bool IsViewMode { get; }

    public DocumentLineModel Line { get; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveAllocationCommand))]
    public partial DocumentLineAllocationModel? SelectedAllocation { get; set; }

    /// <summary>
    /// The product can be chosen only while nothing is allocated to it and it is not ordered.
    /// </summary>
    public bool CanChangeProduct => !IsViewMode && Line.DocumentLineAllocations.Count == 0 && Line.OrderedQuantity == 0;

    /// <summary>
    /// A document without a type counts as not incoming, so its allocations go through the stock
    /// selection dialog.
    /// </summary>
    private bool IsIncoming => _documentModel.DocumentType?.OperationType == OperationType.Incoming;

    public DocumentLineDetailViewModel(bool isViewMode, DocumentModel documentModel, DocumentLine? documentLine, List<HandlingUnit> handlingUnits)
    {
        _barcodeProcessor = ServiceLocator.GetRequiredService<BarcodeProcessor>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();

        IsViewMode = isViewMode;
        _documentModel = documentModel;
        _handlingUnits = handlingUnits;

        // A new line belongs to the document by id and starts with no allocations.
        Line = new DocumentLineModel(documentLine == null
            ? new DocumentLine { DocumentId = documentModel.Id, DocumentLineAllocations = [] }
            : documentLine.GetClone());

        // Add, replace and remove all raise CollectionChanged, so the line's quantity follows its
        // allocations and the view re-reads CanChangeProduct, which depends on their count.
        Line.DocumentLineAllocations.CollectionChanged += (_, _) =>
        {
            Line.RecalculateQuantity();
            OnPropertyChanged(nameof(CanChangeProduct));
        };
    }

    [RelayCommand]
    private async Task ProductSearch()
    {
        if (!CanChangeProduct)
        {
            return;
        }

        // Products already on a line of the document are left out of the search, so none of them
        // can be picked here again.
        var excludedProductIds = _documentModel.DocumentLines
            .Where(l => l.ProductId.HasValue)
            .Select(l => l.ProductId!.Value)
            .ToList();

        var filter = new ProductFilter
        {
            ExcludedIds = excludedProductIds,
        };

        // Incoming documents offer only the kinds of product the supplier delivers.
        if (IsIncoming && _documentModel.Supplier?.SupplierProductTypes is { Count: > 0 } supplierProductTypes)
        {
            // Supplier product types without a type id are skipped; a supplier with no types adds
            // no type filter at all.
            filter.ProductTypeIds = [.. supplierProductTypes.Where(spt => spt.ProductTypeId.HasValue).Select(spt => spt.ProductTypeId!.Value)];
        }

        var dialog = new ProductSearchDialog(filter, false);
        // Closing the search without a choice leaves the line as it was.
        if (dialog.ShowDialog() != true || dialog.Result == null)
        {
            return;
        }

        // The product is reloaded by id with ProductUtil.MinimalIncludes; if it is not found,
        // nothing on the line changes.
        var product = await _productService.FindByIdAsync(dialog.Result.Id!.Value, ProductUtil.MinimalIncludes);
        if (product == null)
        {
            return;
        }

        Line.Product = new ProductModel(product);
        Line.GetEntity().Description = product.Name;
        // Incoming documents prefer the product's default purchase unit, others its default sales
        // unit, then its base unit; a product bought by the box and sold by the dozen gets the box
        // on a receipt, and if neither unit is among UomOptions no option is selected.
        var preferredUomId = IsIncoming ? product.DefaultPurchaseUOMId : product.DefaultSalesUOMId;
        Line.SelectedUomOption = Line.UomOptions.FirstOrDefault(o => o.Uom.Id == preferredUomId)
            ?? Line.UomOptions.FirstOrDefault(o => o.Uom.Id == product.UOMId);
    }

    /// <summary>
    /// Starts at quantity 1 with the document's origin and destination and the line's product and
    /// unit.
    /// </summary>
    private DocumentLineAllocation NewAllocation() => new()
    {
        ProductId = Line.ProductId,
        Product = Line.Product?.GetEntity(),
        UOMId = Line.UOM?.Id,
        UOM = Line.UOM,
        Quantity = 1,
        OriginLocationId = _documentModel.OriginLocationId,
        OriginLocation = _documentModel.OriginLocation,
        DestinationLocationId = _documentModel.DestinationLocationId,
        DestinationLocation = _documentModel.DestinationLocation,
    };

    /// <summary>
    /// Incoming goods are confirmed onto a destination pallet; other goods are taken from stock.
    /// </summary>
    private DocumentLineAllocation? ShowAllocationDialog(bool isViewMode, DocumentLineAllocation allocation)
    {
        // Both dialogs get the document and line entities and the handling units; their result is
        // returned, or null when they close without confirming.
        var document = _documentModel.GetEntity();
        if (IsIncoming)
        {
            var receiptDialog = new DocumentLineAllocationReceiptDialog(isViewMode, document, Line.GetEntity(), allocation, _handlingUnits, _barcodeProcessor);
            return receiptDialog.ShowDialog() == true ? receiptDialog.Result : null;
        }

        var selectionDialog = new DocumentLineAllocationSelectionDialog(isViewMode, document, Line.GetEntity(), allocation, _handlingUnits, _barcodeProcessor);
        return selectionDialog.ShowDialog() == true ? selectionDialog.Result : null;
    }

    [RelayCommand(CanExecute = nameof(CanAddAllocation))]
    private void AddAllocation()
    {
        // A new allocation copies the line's product, so one must be chosen first.
        if (Line.Product == null)
        {
            _messageDialogService.Show("Escolha primeiro o produto", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        var allocation = ShowAllocationDialog(false, NewAllocation());
        if (allocation == null)
        {
            return;
        }

        var model = new DocumentLineAllocationModel(allocation);
        Line.DocumentLineAllocations.Add(model);
        SelectedAllocation = model;
    }

    private bool CanAddAllocation() => !IsViewMode;

    [RelayCommand(CanExecute = nameof(CanEditAllocation))]
    private void EditAllocation()
    {
        if (SelectedAllocation == null)
        {
            return;
        }

        // The index is taken before the dialog opens; the dialog gets a clone, so closing it
        // without confirming leaves the selected model unchanged.
        var index = Line.DocumentLineAllocations.IndexOf(SelectedAllocation);
        var allocation = ShowAllocationDialog(IsViewMode, SelectedAllocation.GetEntity().GetClone());
        // In view mode the dialog opens read-only and anything it returns is discarded; a model no
        // longer in the list (index -1) is not written back.
        if (allocation == null || IsViewMode || index < 0)
        {
            return;
        }

        var model = new DocumentLineAllocationModel(allocation);
        // Replacing in place keeps the allocation's position and raises CollectionChanged, so the
        // line quantity is recalculated.
        Line.DocumentLineAllocations[index] = model;
        SelectedAllocation = model;
    }

    private bool CanEditAllocation() => SelectedAllocation != null;

    [RelayCommand(CanExecute = nameof(CanRemoveAllocation))]
    private void RemoveAllocation()
    {
        if (SelectedAllocation == null)
        {
            return;
        }

        Line.DocumentLineAllocations.Remove(SelectedAllocation);
        // Clearing the selection disables the edit and remove commands until another allocation is
        // picked.
        SelectedAllocation = null;
    }

    private bool CanRemoveAllocation() => SelectedAllocation != null && !IsViewMode;

    [RelayCommand]
    private void Confirm()
    {
        // View mode closes without a line, so the caller gets nothing to store.
        if (IsViewMode)
        {
            RequestClose?.Invoke(false, null);
            return;
        }

        if (Line.Product == null)
        {
            _messageDialogService.Show("Produto vazio ou inválido", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        if (Line.UOM == null)
        {
            _messageDialogService.Show("Unidade vazia ou inválida", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        var line = Line.GetEntity();
        // The entity's allocation list is rebuilt from the models in their on-screen order, so the
        // returned line carries exactly the adds, edits and removals made here.
        line.DocumentLineAllocations = [.. Line.DocumentLineAllocations.Select(a => a.GetEntity())];
        RequestClose?.Invoke(true, line);
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
