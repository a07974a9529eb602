/*
 * Backs a WPF back-office list of products whose stock is out or low, filtered by location,
 * product and status. The constructor resolves services from the service locator and starts
 * loading, without awaiting, first the stocked locations and then the items. Changing any of the
 * three filter properties reruns the item refresh, which fetches the whole low-stock list and
 * filters it in memory. The bound collections are rewritten only inside the application
 * dispatcher.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class LowStockProductIndexVM : ObservableObject
{
    private readonly ILocationService _locationService;
    private readonly IInventoryService _inventoryService;
    private readonly IProductService _productService;

    /// <summary>
    /// Owner for the product search dialog, set from outside; it may stay null.
    /// </summary>
    public Window? Window { get; set; }
        
    public ObservableCollection<Location> Locations { get; }
    public ObservableCollection<ProductLocationLowStockBalance> Items { get; }
    /// <summary>
    /// Fixed choices for the status filter: out of stock and low.
    /// </summary>
    public List<LowStockStatus> LowStockStatuses { get; }

    [ObservableProperty] private bool _isBusy;
    [ObservableProperty] private Location? _selectedLocation;
    /// <summary>
    /// Each change makes ProductClearCommand re-check whether it can run.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(ProductClearCommand))] private Product? _selectedProduct;
    [ObservableProperty] private LowStockStatusCode? _selectedLowStockStatusCode;
    [ObservableProperty] private ProductLocationLowStockBalance? _selectedItem;

    public LowStockProductIndexVM()
    {
        Locations = new ObservableCollection<Location>();
        Items = new ObservableCollection<ProductLocationLowStockBalance>();

        LowStockStatuses =
        [
            LowStockStatus.OutOfStock,
            LowStockStatus.Low
        ];

        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();

        // The task is not awaited, so the constructor returns before any data has loaded.
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        await RefreshDataAsync();
        await RefreshItemsAsync();
    }

    [RelayCommand]
    private void ProductSearch()
    {
        var product = ShowProductSearchWindow();

        // A cancelled or empty search leaves the current product filter as it was.
        if (product is null)
            return;

        SelectedProduct = product;
    }

    [RelayCommand]
    private void ProductClear()
    {
        SelectedProduct = null;
    }

    private async Task RefreshDataAsync()
    {
        var task1 = RefreshLocationsAsync();

        await Task.WhenAll(task1);
    }

    private async Task RefreshLocationsAsync()
    {
        // Only the Id is kept, because the reload fills the list with new objects. For example, if
        // location 5 was selected and 5 is still returned, it is selected again; otherwise the
        // selection becomes null.
        var selectedLocationId = SelectedLocation?.Id;

        var locations = await _locationService.GetAllAsync(filter: new LocationFilter
        {
            HasStock = true
        });

        await Application.Current.Dispatcher.InvokeAsync(() =>
        {
            Locations.Clear();
            foreach (var s in locations)
                Locations.Add(s);

            // A change to SelectedLocation here fires OnSelectedLocationChanged and so starts
            // another item refresh.
            SelectedLocation = selectedLocationId is { } locationId
                ? Locations.FirstOrDefault(x => x.Id == locationId)
                : null;
        });
    }

    private async Task RefreshItemsAsync()
    {
        try
        {
            IsBusy = true;

            // Each null filter matches every row, so with no filters set the full low-stock list
            // is shown.
            var items = (await ProductUtil.GetProductsWithLowStock(_inventoryService, _productService))
                .Where(x => (SelectedLocation is null || x.Location.Id == SelectedLocation.Id)
                    && (SelectedProduct is null || x.Product.Id == SelectedProduct.Id)
                    && (SelectedLowStockStatusCode is null || x.StatusCode == SelectedLowStockStatusCode))
                .ToList();

            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Items.Clear();
                foreach (var s in items)
                    Items.Add(s);

                // Selects the first row, or null when nothing matched.
                SelectedItem = Items.FirstOrDefault();
            });
        }
        catch (OperationCanceledException)
        {
        }
        catch
        {
            // Any other failure empties the list and the selection.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Items.Clear();
                SelectedItem = null;
            });
        }
        finally
        {
            // Runs on success, cancellation and failure alike.
            IsBusy = false;
        }
    }

    private Product? ShowProductSearchWindow()
    {
        var window = new ProductSearchWindow
        {
            Owner = Window
        };

        var result = window.ShowDialog();
        // A product is returned only when the dialog was confirmed and produced a result.
        if (result == true && window.Result is not null)
            return window.Result;

        return null;
    }

    /// <summary>
    /// Each filter change starts a refresh whose task is discarded, so errors surface only through
    /// the catch blocks inside RefreshItemsAsync.
    /// </summary>
    partial void OnSelectedLocationChanged(Location? value) => _ = RefreshItemsAsync();
    partial void OnSelectedProductChanged(Product? value) => _ = RefreshItemsAsync();
    partial void OnSelectedLowStockStatusCodeChanged(LowStockStatusCode? value) => _ = RefreshItemsAsync();
}
