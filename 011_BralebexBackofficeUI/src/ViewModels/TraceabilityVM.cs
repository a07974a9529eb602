/*
 * Search finds the lots matching the trimmed query and builds one node per lot, one lot after
 * another. BuildLotNodeAsync reads two stock histories. The movements with this lot as output lot
 * become component children. The lot's own movements, grouped by document, product and direction,
 * become document children. SetUnitAndLocations fills the unit and the origin and destination of
 * both kinds from one movement of each child. IsBusy is true while a search runs. An error is
 * shown in a dialog, and the nodes built before it stay listed.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Traces lots by code: under each lot found, the lots consumed to make it (components) and the
/// documents that moved it, each with its quantity, unit, direction and the locations it went
/// from and to.
/// </summary>
public partial class TraceabilityVM : ObservableObject
{
    /// <summary>
    /// Related data loaded with each lot, named by navigation property; used for the lots found and
    /// for component lots.
    /// </summary>
    private static readonly string[] LotIncludes = [nameof(Lot.EggProductionSystem)];
    /// <summary>
    /// The customer and supplier are loaded with each document so document nodes can carry them.
    /// </summary>
    private static readonly string[] DocumentIncludes = [nameof(Document.Customer), nameof(Document.Supplier)];

    private readonly ILotService _lotService;
    private readonly IInventoryService _inventoryService;
    private readonly IDocumentService _documentService;
    private readonly IProductService _productService;
    private readonly IMessageDialogService _messageDialogService;

    public Window? Window { get; set; }

    public ObservableCollection<TraceabilityLot> Items { get; } = [];

    [ObservableProperty]
    private string searchQuery = string.Empty;

    [ObservableProperty]
    private bool isBusy;

    public TraceabilityVM(ILotService lotService, IInventoryService inventoryService, IDocumentService documentService,
        IProductService productService, IMessageDialogService messageDialogService)
    {
        _lotService = lotService;
        _inventoryService = inventoryService;
        _documentService = documentService;
        _productService = productService;
        _messageDialogService = messageDialogService;
    }

    [RelayCommand]
    public async Task Search()
    {
        // The list is cleared before the query is checked, so a blank query empties the results
        // without calling any service.
        Items.Clear();
        if (string.IsNullOrWhiteSpace(SearchQuery))
            return;

        IsBusy = true;
        try
        {
            var lots = await _lotService.GetAllAsync(SearchQuery.Trim(), includes: LotIncludes);
            // Lots without an id are skipped, since their movements are looked up by id.
            foreach (var lot in lots.Where(l => l.Id is not null))
                Items.Add(await BuildLotNodeAsync(lot));
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Rastreabilidade");
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    public void ClearSearch()
    {
        SearchQuery = string.Empty;
        Items.Clear();
    }

    private async Task<TraceabilityLot> BuildLotNodeAsync(Lot lot)
    {
        var node = new TraceabilityLot { Name = lot.Code, Kind = "Lote", Lot = lot };

        var inputs = await _inventoryService.GetStockHistoryAsync(new InventoryFilter { OutputLotId = lot.Id });
        // The lot is left out of its own components, and each component lot is listed once:
        // movements of lots A, A and B give the ids A and B.
        var inputLotIds = inputs.Where(m => m.LotId is not null && m.LotId != lot.Id).Select(m => m.LotId!.Value).Distinct().ToList();
        // With no component ids the lot service is not called.
        var inputLots = inputLotIds.Count == 0 ? [] : await _lotService.GetByIdsAsync(inputLotIds, LotIncludes);
        foreach (var inputLot in inputLots)
        {
            // All movements of one component are merged into one child, with the earliest date and
            // the summed quantity. The product, direction, unit and locations come from the first
            // movement: movements of 5 and 3 units give 8.
            var consumed = inputs.Where(m => m.LotId == inputLot.Id).ToList();
            node.Children.Add(SetUnitAndLocations(new TraceabilityLot
            {
                Name = inputLot.Code,
                Kind = "Componente",
                Lot = inputLot,
                Product = await _productService.FindByIdAsync(consumed[0].ProductId),
                Date = consumed.Min(m => m.Date),
                Quantity = consumed.Sum(m => m.Quantity),
                MovementDirection = consumed[0].Direction
            }, consumed[0]));
        }

        var movements = await _inventoryService.GetStockHistoryAsync(new InventoryFilter { LotId = lot.Id });
        // Each document is asked for once, however many movements it has.
        var documentIds = movements.Select(m => m.DocumentId).Distinct().ToList();
        var documents = documentIds.Count == 0
            ? []
            : await _documentService.GetAllAsync(filter: new DocumentFilter { Ids = documentIds }, includes: DocumentIncludes);
        // Products are cached by id, so a product shared by several groups is fetched once. A null
        // result is cached as well.
        var products = new Dictionary<Guid, Product?>();
        // One child per document, product and direction, ordered by the earliest movement of each.
        // A document moving 10 units in and 4 out of one product yields two children, 10 in and 4
        // out.
        foreach (var group in movements.GroupBy(m => (m.DocumentId, m.ProductId, m.Direction)).OrderBy(g => g.Min(m => m.Date)))
        {
            if (!products.TryGetValue(group.Key.ProductId, out var product))
                products[group.Key.ProductId] = product = await _productService.FindByIdAsync(group.Key.ProductId);

            // A document the service did not return leaves Document, Customer and Supplier null,
            // and the node is named by the document id.
            var document = documents.FirstOrDefault(d => d.Id == group.Key.DocumentId);
            node.Children.Add(SetUnitAndLocations(new TraceabilityLot
            {
                Name = document?.Barcode ?? group.Key.DocumentId.ToString(),
                Kind = "Documento",
                Document = document,
                Lot = lot,
                Product = product,
                Customer = document?.Customer,
                Supplier = document?.Supplier,
                Date = group.Min(m => m.Date),
                Quantity = group.Sum(m => m.Quantity),
                MovementDirection = group.Key.Direction
            }, group.First()));
        }

        return node;
    }

    /// <summary>
    /// The movement's unit, and its locations as origin and destination: a movement out leaves
    /// its location for the counterpart, a movement in comes from the counterpart.
    /// </summary>
    private static TraceabilityLot SetUnitAndLocations(TraceabilityLot node, StockMovement movement)
    {
        node.UOM = movement.UOM;
        var isOut = movement.Direction == StockMovementDirection.Out;
        node.OriginLocation = isOut ? movement.Location : movement.CounterpartLocation;
        node.DestinationLocation = isOut ? movement.CounterpartLocation : movement.Location;
        return node;
    }
}
