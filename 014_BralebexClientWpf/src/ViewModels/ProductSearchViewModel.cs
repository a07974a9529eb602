/*
 * View model for a product-picking dialog. LoadDataAsync asks the product service for one page of
 * products, using the current page number, page size, search text and optional filter, and refills
 * Items. Every paging, refresh and search command sets CurrentPage if needed and then reloads.
 * Product change events also trigger reloads until Dispose is called. Confirm and Cancel hand the
 * outcome to the dialog through RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Bralebex.Client.Wpf.ViewModels
{
    public partial class ProductSearchViewModel : ObservableObject, IDisposable
    {
        private readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();
        private readonly IEntityEventStore _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        private readonly ProductFilter _filter;
        private readonly IDisposable _productChangedHandler;

        /// <summary>
        /// Called with (true, product) on confirm and (false, null) on cancel; if nothing is
        /// attached, both commands do nothing visible.
        /// </summary>
        public Action<bool, Product> RequestClose;

        [ObservableProperty]
        private int currentPage = 1;

        [ObservableProperty]
        private int totalPages = 1;

        [ObservableProperty]
        private int pageSize = 250;

        [ObservableProperty]
        private string searchQuery = string.Empty;

        [ObservableProperty]
        private Product selectedItem;

        public ObservableCollection<Product> Items { get; } = new ObservableCollection<Product>();

        public ProductSearchViewModel(ProductFilter filter = null, bool showOrderedColumn = false)
        {
            _filter = filter;

            // Each product change event queues a reload on the application dispatcher, so Items is
            // only changed on the UI thread; the returned handle is kept so Dispose can
            // unregister.
            _productChangedHandler = _entityEventStore.RegisterHandler<EntityChangedEvent<Product, Guid>>(evt =>
            {
                _ = Application.Current.Dispatcher.BeginInvoke(() => _ = LoadDataAsync());
            });

            // The first load runs on a pool thread and the constructor blocks until it finishes,
            // so Items is already filled when the view is created.
            Task.Run(async () => await LoadDataAsync()).Wait();
        }

        /// <summary>
        /// Ends the reloads on product changes; the dialog calls it when it closes.
        /// </summary>
        public void Dispose() => _productChangedHandler.Dispose();

        private async Task LoadDataAsync()
        {
            PaginatedResult<Product> result = await _productService.GetPaginatedAsync(
                CurrentPage,
                PageSize,
                SearchQuery,
                _filter);

            // The page number and page count reported by the service replace the requested values,
            // so a value such as -1 from GoLast or 0 from GoPrevious on page 1 is overwritten.
            Items.Clear();
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            foreach (Product item in result.Items)
                Items.Add(item);
        }

        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Confirm()
        {
            // Without a selection the dialog stays open.
            if (SelectedItem == null)
                return;

            RequestClose?.Invoke(true, SelectedItem);
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            // Sends -1 as the page number; the page the service reports back becomes CurrentPage.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // No bounds check here; LoadDataAsync adopts the page the service returns.
            CurrentPage--;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage++;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPage(int page)
        {
            CurrentPage = page;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task Refresh()
        {
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GridDoubleClick(Product selectedProduct)
        {
            // The parameter is ignored; SelectedItem is what gets confirmed.
            await this.Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            // Keeps the current page rather than resetting to 1.
            await LoadDataAsync();
        }
    }
}
