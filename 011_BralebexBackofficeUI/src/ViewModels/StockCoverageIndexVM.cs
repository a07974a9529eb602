using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// One product's stock against the quantity still owed on open customer orders.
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
/// Whether the current stock covers the open customer orders, product by product, shortest
/// cover first.
/// </summary>
public partial class StockCoverageIndexVM : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IInventoryService _inventoryService;
    private readonly IMessageDialogService _messageDialogService;

    public Window? Window { get; set; }

    public ObservableCollection<StockCoverageRow> Items { get; } = [];

    [ObservableProperty]
    private bool onlyUncovered;

    public StockCoverageIndexVM(IDocumentService documentService, IInventoryService inventoryService, IMessageDialogService messageDialogService)
    {
        _documentService = documentService;
        _inventoryService = inventoryService;
        _messageDialogService = messageDialogService;
        _ = Refresh();
    }

    partial void OnOnlyUncoveredChanged(bool value) => _ = Refresh();

    [RelayCommand]
    public async Task Refresh()
    {
        try
        {
            var demand = await _documentService.GetOutstandingOrderDemandAsync();
            var stock = await _inventoryService.GetCurrentStockForProductsAsync();

            var rows = demand
                .Where(d => d.Product.Id is not null)
                .GroupBy(d => d.Product.Id!.Value)
                .Select(g => new StockCoverageRow
                {
                    Product = g.First().Product,
                    Uom = g.First().Uom,
                    Stock = stock.TryGetValue(g.Key, out var quantity) ? quantity : 0,
                    OutstandingDemand = g.Sum(d => d.TotalQuantity),
                    FirstPromisedDeliveryDate = g.Min(d => d.PromisedDeliveryDate)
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
