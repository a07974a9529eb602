/*
 * Lets the user search, page through and pick a supplier, reporting the choice through
 * RequestClose as a success flag and the chosen Supplier. Initialization loads all product types
 * first, then the first page of suppliers. Navigation commands, search changes, the product-type
 * toggle and supplier change events all go through RefreshItemsAsync. That method rebuilds Items
 * from the service result and drops responses that have been superseded by a newer request.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class SupplierSearchVM : ViewModelBase
{
    #region CONSTRUCTOR & DESTRUCTOR

    /// <summary>
    /// A null filter is replaced by a fresh one on each refresh, and null includes become an empty
    /// array.
    /// </summary>
    public SupplierSearchVM(SupplierFilter? filter = null, string[]? includes = null, bool showHasProductTypesFilter = false)
    {
        _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();

        _filter = filter;
        _includes = includes ?? [];

        ShowHasProductTypesFilter = showHasProductTypesFilter;
        // This assignment raises OnHasProductTypesChanged, but IsInitialized is still false at
        // that point, so no refresh is started.
        HasProductTypes = ShowHasProductTypesFilter;

        _entityEventStore.RegisterHandler<EntityChangedEvent<Supplier, Guid>>(evt =>
        {
            // Supplier change events that arrive before the first load are ignored.
            if (!IsInitialized)
                return;

            // The refresh is queued on the application dispatcher, so Items is modified on the UI
            // thread.
            Application.Current.Dispatcher.BeginInvoke(() =>
            {
                _ = RefreshItemsAsync();
            });
        });

        _ = EnsureInitializedAsync();
    }

    #endregion

    #region FIELDS

    public Action<bool, Supplier?>? RequestClose;
    private readonly ISupplierService _supplierService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IProductTypeService _productTypeService;
    private readonly SupplierFilter? _filter;

    private List<ProductType> _productTypes = [];
    private readonly string[] _includes = [];
    /// <summary>
    /// Counts refresh requests so that only the newest one may write its result into Items.
    /// </summary>
    private int _refreshVersion;

    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    [ObservableProperty]
    private Supplier? selectedItem;

    [ObservableProperty]
    private bool showHasProductTypesFilter;

    [ObservableProperty]
    private bool hasProductTypes;

    public Window? Window { get; set; }
    public ObservableCollection<Supplier> Items { get; } = [];

    #endregion

    #region OVERRIDES

    /// <summary>
    /// Product types must be loaded first, because RefreshItemsAsync reads _productTypes when
    /// HasProductTypes is set.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        await RefreshDataAsync();
        await RefreshItemsAsync();
    }

    #endregion

    #region METHODS

    private async Task RefreshDataAsync()
    {
        var tasks = new[]
        {
            RefreshProductTypes()
        };

        await Task.WhenAll(tasks);
    }

    private async Task RefreshProductTypes()
    {
        _productTypes = await _productTypeService.GetAllAsync();
    }

    private async Task RefreshItemsAsync()
    {
        // The clone keeps the ProductTypeIds assignment below from changing the shared _filter.
        var filter = _filter?.GetClone() ?? new();

        // When HasProductTypes is set, the filter carries the ids of every loaded product type;
        // otherwise it sends null.
        filter.ProductTypeIds = HasProductTypes ? _productTypes.Select(x => x.Id!.Value).ToList() : null;

        // Country is always requested, and Union drops it if the caller's includes already name
        // it.
        var includes = new[] { "Country" }.Union(_includes).ToArray();
        var version = ++_refreshVersion;

        var result = await _supplierService.GetPaginatedAsync(
            CurrentPage,
            PageSize,
            SearchQuery,
            filter,
            includes
        );

        // For example, refreshes 1 and 2 start back to back; if response 1 arrives after
        // _refreshVersion became 2, it is discarded.
        if (version != _refreshVersion)
            return;

        Items.Clear();

        // The page number is replaced by the one the service returns, so the sent value does not
        // remain.
        CurrentPage = result.CurrentPage;
        TotalPages = result.TotalPages;

        foreach (var item in result.Items)
        {
            Items.Add(item);
        }
    }

    #endregion

    #region COMMANDS

    #region Actions

    [RelayCommand]
    public async Task Cancel()
    {
        RequestClose?.Invoke(false, null);
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Confirm()
    {
        // With nothing selected, Confirm does not close and does not report anything.
        if (SelectedItem is null)
            return;

        RequestClose?.Invoke(true, SelectedItem);
        await Task.CompletedTask;
    }

    #endregion

    #region Navigation

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // -1 is sent to the service as the page, and it is replaced by result.CurrentPage after
        // the call.
        CurrentPage = -1;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        CurrentPage--;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage++;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoPage(int page)
    {
        CurrentPage = page;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await RefreshItemsAsync();
    }

    #endregion

    #region Grid

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Confirm();
    }

    #endregion

    #region Search

    async partial void OnSearchQueryChanged(string oldValue, string newValue)
    {
        if (newValue == oldValue)
            return;

        await RefreshItemsAsync();
    }

    async partial void OnHasProductTypesChanged(bool oldValue, bool newValue)
    {
        // Skips the refresh during construction, before the first load has run.
        if (!IsInitialized)
            return;

        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task Search()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // A non-empty query also triggers OnSearchQueryChanged, which starts its own refresh; the
        // version counter keeps only the last result.
        SearchQuery = string.Empty;
        await RefreshItemsAsync();
    }

    #endregion

    #endregion
}
