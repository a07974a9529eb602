/*
 * Backs a product picker dialog. It lists one page of products, optionally narrowed by a fixed
 * filter, a chosen product type and a search text, and shows each product's current stock. Each
 * reload fetches a page of products, then stock for those product ids, then replaces Items on the
 * UI thread. Changes to the search text or the product type, paging commands and product change
 * events all reload, and a version counter keeps only the latest reload's results. The view learns
 * the outcome through RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CloneExtensions;
using System.Reactive.Linq;
using Microsoft.Extensions.Logging;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Core.Enums;

namespace Bralebex.Client.Wpf.ViewModels
{
    public partial class ProductSearchVM : ObservableObject
    {
        private readonly IProductService _productService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IInventoryService _inventoryService;
        private readonly ILogger<ProductSearchVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductTypeService _productTypeService;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// Fixed filter given by the caller; each reload starts from GetClone of it rather than
        /// from this field.
        /// </summary>
        private readonly ProductFilter? _filter;
        /// <summary>
        /// When set, stock figures are limited to this location's id.
        /// </summary>
        private readonly Location? _stockLocation;
        /// <summary>
        /// Ticket counter: each reload takes the next number, and only the reload holding the
        /// newest number may write to Items.
        /// </summary>
        private int _refreshVersion;

        /// <summary>
        /// Set by the view to close the dialog; true comes with the chosen product, false with null
        /// on cancel or startup failure.
        /// </summary>
        public Action<bool, Product?>? RequestClose;

        #region Observable Properties
        [ObservableProperty]
        public partial Guid? SelectedProductTypeId { get; set; }

        public ObservableCollection<ProductType> ProductTypes { get; } = new();
        public ObservableCollection<ProductModel> Items { get; } = new();

        [ObservableProperty]
        public partial int CurrentPage { get; set; } = 1;

        [ObservableProperty]
        public partial int TotalPages { get; set; } = 1;

        [ObservableProperty]
        public partial int PageSize { get; set; } = 250;

        [ObservableProperty]
        public partial string SearchQuery { get; set; } = String.Empty;

        [ObservableProperty]
        public partial ProductModel? SelectedItem { get; set; }
        [ObservableProperty]

        public partial bool IsProductTypeFilterEnabled { get; set; } = true;
        [ObservableProperty]

        public partial bool IsProductTypeFilterVisible { get; set; } = true;

        #endregion
        public ProductSearchVM(ProductFilter? filter = null, Location? stockLocation = null, Guid? defaultProductTypeId = null)
        {
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<ProductSearchVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            _filter = filter;
            // A caller-supplied type list locks the type selector; a single type is shown as
            // selected, while several types hide the selector.
            if (filter != null && filter.ProductTypeIds != null)
            {
                this.IsProductTypeFilterEnabled = false;
                if (filter.ProductTypeIds.Count == 1)
                    this.SelectedProductTypeId = filter.ProductTypeIds[0];
                else
                    this.IsProductTypeFilterVisible = false;
            }
            else
                this.SelectedProductTypeId = defaultProductTypeId;
            _stockLocation = stockLocation;

            // Any product change event reloads the current page.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Product, Guid>>((evt) =>
            {
                RefreshItemsAsync();
            });

            InitializeAsync();
        }

        /// <summary>
        /// Product types load before the first item page; any failure is logged and shown, and the
        /// dialog is asked to close.
        /// </summary>
        private async Task InitializeAsync()
        {
            try
            {
                await RefreshDataAsync();
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(InitializeAsync));
                _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke(false, null);
            }
        }

        private async Task RefreshDataAsync()
        {
            Task t1 = RefreshProductTypesAsync();

            await Task.WhenAll(t1);
        }

        private async Task RefreshProductTypesAsync()
        {
            List<ProductType> productTypes = await _productTypeService.GetAllAsync();
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                ProductTypes.Clear();
                foreach (var p in productTypes)
                    ProductTypes.Add(p);
            });
        }

        /// <summary>
        /// Example: typing "a" then "ab" starts reloads 1 and 2; if reload 1 finishes last, its
        /// version 1 no longer matches 2 and its results are dropped.
        /// </summary>
        private async Task RefreshItemsAsync()
        {
            int version = Interlocked.Increment(ref _refreshVersion);
            string[] includes = { nameof(Product.ProductType), nameof(Product.UOM) };
            var finalFilter = _filter?.GetClone() ?? new ProductFilter();
            // The selected type is applied only when the fixed filter has no type list of its own.
            if (this.SelectedProductTypeId.HasValue && finalFilter.ProductTypeIds == null)
                finalFilter.ProductTypeIds = new() { this.SelectedProductTypeId.Value };

            // The returned CurrentPage and TotalPages overwrite the requested values, so a page
            // such as -1 from GoLast is replaced by the page the service actually returned.
            var paginatedResults = await _productService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, finalFilter, includes);
            var productIds = paginatedResults.Items.Select(p => p.Id!.Value).ToList();
            var stockFilter = new InventoryFilter()
            {
                LocationIds = _stockLocation != null ? new List<Guid>(1) { _stockLocation.Id!.Value } : null,
                ProductIds = productIds
            };
            var productStocks = await _inventoryService.GetCurrentStockForProductsAsync(stockFilter);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Checked on the UI thread just before writing, so an older reload that finishes
                // late cannot overwrite newer results.
                if (version != Volatile.Read(ref _refreshVersion))
                    return;
                Items.Clear();
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;
                foreach (var p in paginatedResults.Items)
                {
                    var item = new ProductModel(p);
                    // Products missing from the stock dictionary keep ProductModel's default
                    // CurrentStock.
                    if (productStocks.TryGetValue(item.Id!.Value, out var value))
                        item.CurrentStock = value;
                    Items.Add(item);
                }
            });
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke(false,null);
        }

        [RelayCommand]
        public void Confirm()
        {
            // Does nothing without a selection, so the dialog stays open.
            if (SelectedItem != null)
                RequestClose?.Invoke(true, SelectedItem.GetEntity());
        }

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            // -1 is sent as the page number; what it selects is decided by the product service.
            CurrentPage = -1;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // No bounds check here; the page that is shown comes from the service response.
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

        [RelayCommand]
        public void GridDoubleClick(ProductModel selectedProduct)
        {
            Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public void ClearSearch()
        {
            // The SearchQuery setter starts a reload through OnSearchQueryChanged; if the query is
            // already empty, the setter raises no change and nothing reloads.
            this.SearchQuery = String.Empty;
        }

        partial void OnSelectedProductTypeIdChanged(Guid? value)
        {
            // Started without awaiting because partial change hooks are synchronous; the wrapper
            // catches errors itself.
            _ = RefreshItemsWithErrorHandlingAsync();
        }

        partial void OnSearchQueryChanged(string? oldValue, string? newValue)
        {
            _ = RefreshItemsWithErrorHandlingAsync();
        }

        /// <summary>
        /// Unlike InitializeAsync, a failure here is logged and shown but leaves the dialog open.
        /// </summary>
        private async Task RefreshItemsWithErrorHandlingAsync()
        {
            try
            {
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, nameof(RefreshItemsAsync));
                _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }
    }
}
