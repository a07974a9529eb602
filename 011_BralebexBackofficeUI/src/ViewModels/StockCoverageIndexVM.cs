using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// One product's stock against the quantity still owed on open customer orders, in one unit.
/// </summary>
public sealed class StockCoverageRow
{
    public required Product Product { get; init; }
    public required UOM Uom { get; init; }
    public decimal Stock { get; init; }
    public decimal OutstandingDemand { get; init; }
    public DateTime FirstPromisedDeliveryDate { get; init; }
    public decimal Balance => Stock - OutstandingDemand;
    public bool IsCovered => Balance >= 0;
}

/// <summary>
/// Whether the current stock covers the open customer orders, product by product and unit,
/// shortest cover first.
/// </summary>
public partial class StockCoverageIndexVM : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IInventoryService _inventoryService;
    private readonly IProductPackagingService _productPackagingService;
    private readonly IMessageDialogService _messageDialogService;

    public Window? Window { get; set; }

    public ObservableCollection<StockCoverageRow> Items { get; } = [];

    [ObservableProperty]
    private bool onlyUncovered;

    public StockCoverageIndexVM(IDocumentService documentService, IInventoryService inventoryService,
        IProductPackagingService productPackagingService, IMessageDialogService messageDialogService)
    {
        _documentService = documentService;
        _inventoryService = inventoryService;
        _productPackagingService = productPackagingService;
        _messageDialogService = messageDialogService;
        _ = Refresh();
    }

    partial void OnOnlyUncoveredChanged(bool value) => _ = Refresh();

    [RelayCommand]
    public async Task Refresh()
    {
        try
        {
            // One bucket per day, product and unit, with the stock of the packagings in that
            // unit; the earliest day of a product and unit still sees all of that stock.
            var requirements = await InventoryUtil.GetProductionRequirementsAsync(null, null, null,
                _documentService, _inventoryService, _productPackagingService);

            var rows = requirements
                .GroupBy(r => (r.Product.Id, UomId: r.Uom?.Id))
                .Select(g => new StockCoverageRow
                {
                    Product = g.First().Product,
                    Uom = g.First().Uom!,
                    Stock = g.First().QuantityInStock,
                    OutstandingDemand = g.Sum(r => r.OrderedQuantity),
                    FirstPromisedDeliveryDate = g.First().PromisedDeliveryDate
                })
                .Where(r => !OnlyUncovered || !r.IsCovered)
                .OrderBy(r => r.Balance)
                .ToList();

            Items.Clear();
            foreach (var row in rows)
                Items.Add(row);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Cobertura de Stock");
        }
    }
}
