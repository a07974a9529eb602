using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Shows or edits one document line and its allocations: how much of it moves, in which lot and
/// handling unit, from which location to which. The lots offered are the product's; the handling
/// units are those the caller gives; an allocation can also be taken from a stock level at the
/// document's origin, with its packaging. The origin cell takes the barcode of the document the
/// line comes from.
/// </summary>
public partial class DocumentLineDetailVM : EntityDialogVM<DocumentLine>
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    private readonly ILotService _lotService = ServiceLocator.GetRequiredService<ILotService>();
    private readonly ILocationService _locationService = ServiceLocator.GetRequiredService<ILocationService>();

    public bool IsViewMode { get; }
    public DocumentModel DocumentModel { get; }
    public List<HandlingUnit> HandlingUnits { get; }

    [ObservableProperty]
    private string originDocumentBarcode;

    /// <summary>
    /// The line's allocations; every change is written back to the line.
    /// </summary>
    public ObservableCollection<DocumentLineAllocation> Allocations { get; }

    [ObservableProperty]
    private DocumentLineAllocation? selectedAllocation;

    public ObservableCollection<Lot> Lots { get; } = [];

    public ObservableCollection<Location> Locations { get; } = [];

    public DocumentLineDetailVM(bool isViewMode, DocumentModel documentModel, DocumentLine documentLine, List<HandlingUnit> handlingUnits)
        : base(documentLine)
    {
        IsViewMode = isViewMode;
        DocumentModel = documentModel;
        HandlingUnits = handlingUnits ?? [];
        originDocumentBarcode = documentLine?.OriginDocument?.Barcode ?? string.Empty;
        Allocations = [.. Entity.DocumentLineAllocations ?? []];
        Allocations.CollectionChanged += (_, _) => Entity.DocumentLineAllocations = [.. Allocations];
        _ = LoadAsync();
    }

    private async Task LoadAsync()
    {
        List<Lot> lots = Entity.ProductId is null ? [] : await _lotService.GetAllAsync(filter: new LotFilter { ProductId = Entity.ProductId });
        foreach (var lot in lots)
            Lots.Add(lot);
        foreach (var location in await _locationService.GetAllAsync())
            Locations.Add(location);
    }

    /// <summary>
    /// A new allocation of what is left of the line's quantity, between the document's locations.
    /// </summary>
    [RelayCommand]
    public void AddAllocation()
    {
        if (IsViewMode)
            return;

        var allocation = new DocumentLineAllocation
        {
            ProductId = Entity.ProductId,
            UOMId = Entity.UOMId,
            Quantity = Math.Max(0, Entity.Quantity - Allocations.Sum(a => a.Quantity)),
            OriginLocationId = DocumentModel.OriginLocationId,
            DestinationLocationId = DocumentModel.DestinationLocationId
        };
        Allocations.Add(allocation);
        SelectedAllocation = allocation;
    }

    /// <summary>
    /// Takes the selected allocation out of a stock level at the document's origin, picked in the
    /// stock search: its location, lot, handling unit and packaging, as the scan terminal's
    /// allocation dialog does, so the stock moved is the one kept under that packaging.
    /// </summary>
    [RelayCommand]
    public void ChangeStockLevel()
    {
        if (IsViewMode || SelectedAllocation is not { } allocation || Entity.ProductId is not Guid productId)
            return;

        if (DocumentModel.OriginLocationId is not Guid originId)
        {
            _messageDialogService.ShowError("Escolha o local de origem do documento.", "Stock");
            return;
        }

        var window = new StockLevelSearchWindow(new InventoryFilter { ProductIds = [productId], LocationIds = [originId] }) { Owner = Window };
        if (window.ShowDialog() != true || window.Result is not { } stockLevel)
            return;

        (allocation.OriginLocationId, allocation.LotId, allocation.OriginHandlingUnitId) = (stockLevel.Location.Id, stockLevel.Lot?.Id, stockLevel.HandlingUnit?.Id);
        (allocation.ProductPackaging, allocation.ProductPackagingId) = (stockLevel.ProductPackaging, stockLevel.ProductPackaging?.Id);
        // An allocation does not tell of its own changes, so it is put back for the grid to show them.
        Allocations[Allocations.IndexOf(allocation)] = allocation;
        SelectedAllocation = allocation;
    }

    [RelayCommand]
    public void RemoveAllocation()
    {
        if (!IsViewMode && SelectedAllocation is not null)
            Allocations.Remove(SelectedAllocation);
    }

    /// <summary>
    /// Finds the document whose barcode was typed in the origin cell and links the line to it.
    /// Returns false, keeping the focus on the cell, when there is no such document.
    /// </summary>
    public async Task<bool> OnOriginCellLostFocus()
    {
        if (IsViewMode)
            return true;

        if (string.IsNullOrWhiteSpace(OriginDocumentBarcode))
        {
            Entity.OriginDocument = null;
            Entity.OriginDocumentId = null;
            return true;
        }

        var originDocument = await _documentService.FindByBarcodeAsync(OriginDocumentBarcode.Trim());
        if (originDocument is null)
        {
            _messageDialogService.ShowError($"Não existe nenhum documento com o código '{OriginDocumentBarcode}'.", "Documento de origem");
            return false;
        }

        Entity.OriginDocument = originDocument;
        Entity.OriginDocumentId = originDocument.Id;
        return true;
    }

    protected override string? Validate(DocumentLine entity)
    {
        if (IsViewMode)
            return null;
        if (entity.ProductId is null)
            return "Produto inválido ou vazio";
        if (entity.Quantity < 0)
            return "Quantidade inválida";
        return null;
    }
}
