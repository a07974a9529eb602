/*
 * Builds a map of a building's raw egg stock, either to show it or to pick one row from it. The
 * constructor stores the building and the optional production system and egg origin, then starts
 * RefreshItemsAsync without waiting for it. That method asks the inventory service for raw egg
 * stock levels, narrows and groups them into ProductionStockMapItem rows, and replaces Items on
 * the UI thread. Select and GridDoubleClick pass the chosen row to whoever listens to
 * RequestClose, while Close reports that nothing was chosen.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// The raw egg stock of a building, grouped by where it lies, its lot and lay date, oldest lay
/// date first; optionally only of one production system or one egg origin. In selection mode a row
/// is chosen (its lay date feeds a production supply); otherwise the map is only shown.
/// </summary>
public partial class ProductionStockMapViewModel : ObservableObject
{
    private readonly IInventoryService _inventoryService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// These are fixed for the life of the view model, so every refresh queries the same building,
    /// system and origin.
    /// </summary>
    private readonly Guid _buildingId;
    private readonly EggProductionSystem? _eggProductionSystem;
    private readonly EggOrigin? _eggOrigin;

    /// <summary>
    /// Invoked with (true, item) when a row is chosen and (false, null) on close.
    /// </summary>
    public event Action<bool, ProductionStockMapItem?>? RequestClose;

    /// <summary>
    /// This is fixed at construction. When it is false, CanSelect is always false, so the map can
    /// only be closed.
    /// </summary>
    public bool IsSelectionMode { get; }

    public ObservableCollection<ProductionStockMapItem> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SelectCommand))]
    public partial ProductionStockMapItem? SelectedItem { get; set; }

    public ProductionStockMapViewModel(bool isSelectionMode, Guid buildingId, EggProductionSystem? eggProductionSystem, EggOrigin? eggOrigin)
    {
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        IsSelectionMode = isSelectionMode;
        _buildingId = buildingId;
        _eggProductionSystem = eggProductionSystem;
        _eggOrigin = eggOrigin;

        // This call is not awaited. The load runs after the constructor returns, and Items stays
        // empty until it completes. Any error is handled inside RefreshItemsAsync.
        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        try
        {
            // The service query already limits the result to the building and the raw egg product
            // type. The origin's code is also passed as the producer code.
            var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                BuildingId = _buildingId,
                ProductTypeIds = [ProductType.RawEggId],
                EggProducerCode = _eggOrigin?.Code ?? string.Empty,
            }, false);

            // A row is kept only if its product matches the production system and its lot's
            // producer code matches the origin. A row without a lot fails the origin test when the
            // origin has a code. Rows are ordered by lay date, with rows that have no lay date
            // last (they sort as DateTime.MaxValue), and then by supplier name.
            var items = stockLevels
                .Where(s => _eggProductionSystem == null || s.Product.EggProductionSystemId == _eggProductionSystem.Id)
                .Where(s => _eggOrigin == null || s.Lot?.EggProducerCode == _eggOrigin.Code)
                .GroupBy(s => new { LocationId = s.Location.Id, LotId = s.Lot?.Id, ProductId = s.Product.Id })
                .Select(g =>
                {
                    // Stock levels with the same location, lot and product become one row, and
                    // Quantity is their sum. For example, levels of 30 and 20 in one location and
                    // lot give a single row of 50. The other fields are copied from the first
                    // level in the group.
                    var first = g.First();
                    // A lot with a supplier marks the row External. Anything else, including a row
                    // with no lot, is marked Internal.
                    return new ProductionStockMapItem
                    {
                        EggProducerTypeCode = first.Lot?.SupplierId != null ? EggProducerTypeCode.External : EggProducerTypeCode.Internal,
                        Location = first.Location,
                        Supplier = first.Lot?.Supplier!,
                        Product = first.Product,
                        Lot = first.Lot!,
                        LayDate = first.Lot?.LayDate,
                        Quantity = g.Sum(s => s.Quantity),
                        UOM = first.UOM,
                    };
                })
                .OrderBy(i => i.LayDate ?? DateTime.MaxValue)
                .ThenBy(i => i.SupplierName)
                .ToList();

            // Items is bound to the view, so it is cleared and refilled on the UI thread. The list
            // is built beforehand, which keeps this step short.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Items.Clear();
                foreach (var item in items)
                {
                    Items.Add(item);
                }
            });
        }
        catch (Exception ex)
        {
            // A failed load leaves Items as it was and only shows the error.
            _messageDialogService.Show($"Erro ao carregar o mapa de stock: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    [RelayCommand(CanExecute = nameof(CanSelect))]
    private void Select()
    {
        // This guards a direct call. The command itself is enabled only while CanSelect holds.
        if (SelectedItem == null)
        {
            return;
        }

        RequestClose?.Invoke(true, SelectedItem);
    }

    /// <summary>
    /// A row without a lay date, such as one without a lot, cannot be chosen even in selection
    /// mode. Each change of SelectedItem re-evaluates this for SelectCommand.
    /// </summary>
    private bool CanSelect() => IsSelectionMode && SelectedItem?.LayDate != null;

    [RelayCommand]
    private void GridDoubleClick()
    {
        // A double click does nothing in display mode, or on a row without a lay date, instead of
        // closing the map.
        if (CanSelect())
        {
            Select();
        }
    }

    [RelayCommand]
    private void Close()
    {
        // This only reports that nothing was chosen; the listener decides how to close.
        RequestClose?.Invoke(false, null);
    }
}
