/*
 * Loads the product's stock levels once, when the view model is built, and merges rows that share
 * location, lot and packaging into one AggregatedStockLevel each. The rows are sorted oldest lot
 * first and placed in Items on the UI thread. Confirm is enabled only while a row is selected and
 * raises RequestClose with that row; Cancel raises it with false and null. TotalQuantity is
 * recomputed from Items whenever it is read, and is announced after each refill.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Overview of a product's stock, optionally within one building: summed by location, lot and
/// packaging, oldest lot first. A row can be chosen and returned to the caller.
/// </summary>
public partial class ProductStockOverviewViewModel : ObservableObject
{
    private readonly IInventoryService _inventoryService;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly Guid _productId;
    private readonly Guid? _buildingId;

    /// <summary>
    /// Invoked with (true, row) on confirm and (false, null) on cancel.
    /// </summary>
    public event Action<bool, AggregatedStockLevel?>? RequestClose;

    public ObservableCollection<AggregatedStockLevel> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial AggregatedStockLevel? SelectedItem { get; set; }

    public decimal TotalQuantity => Items.Sum(i => i.Quantity);

    public ProductStockOverviewViewModel(Guid productId, Guid? buildingId = null)
    {
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _productId = productId;
        _buildingId = buildingId;

        // The load is started without being awaited, so the constructor returns at once and Items
        // stays empty until the load completes.
        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
        {
            ProductIds = [_productId],
            BuildingId = _buildingId,
        }, false);

        // The key uses ids, so rows with no lot or no packaging group under a null key. For
        // example, two rows at one location, lot and packaging held in different handling units,
        // with quantities 10 and 5, become one row with Quantity 15 and HandlingUnitCount 2. Rows
        // sort by lay date, or by production date when there is no lay date. Rows without a lot,
        // or with neither date, get DateTime.MaxValue and sort last, ordered by location name.
        var items = stockLevels
            .GroupBy(s => new { LocationId = s.Location.Id, LotId = s.Lot?.Id, PackagingId = s.ProductPackaging?.Id })
            .Select(g => new AggregatedStockLevel
            {
                Product = g.First().Product,
                Location = g.First().Location,
                Lot = g.First().Lot,
                ProductPackaging = g.First().ProductPackaging,
                UOM = g.First().UOM,
                Quantity = g.Sum(s => s.Quantity),
                Available = g.Sum(s => s.Available),
                HandlingUnitCount = g.Where(s => s.HandlingUnit != null).Select(s => s.HandlingUnit!.Id).Distinct().Count(),
            })
            .OrderBy(i => i.Lot?.LayDate ?? i.Lot?.ProductionDate ?? DateTime.MaxValue)
            .ThenBy(i => i.Location.Name)
            .ToList();

        // Items is replaced on the UI thread. TotalQuantity has no backing field of its own, so
        // its change is raised by hand once the new rows are in.
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Items.Clear();
            foreach (var item in items)
            {
                Items.Add(item);
            }

            OnPropertyChanged(nameof(TotalQuantity));
        });
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        // This guard repeats CanConfirm, so a direct call with nothing selected closes nothing.
        if (SelectedItem == null)
        {
            return;
        }

        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem != null;

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
