/*
 * Shows the stock of one product, limited to the given packagings, as rows per product, packaging
 * and lot with summed quantities. Initialization asks the inventory service for stock levels,
 * groups them, and then refills Items in place. Close only raises RequestClose, leaving the actual
 * closing to whoever subscribes. The services come from the service locator when the view model is
 * constructed.
 */
using System.Collections.ObjectModel;

using CommunityToolkit.Mvvm.Input;

using Bralebex.Client.ViewModels;

using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

using Bralebex.DependencyInjection.Infrastructure;

using Bralebex.Events.Interfaces;

using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels
{
    public partial class ProductionPlanMapDetailViewModel : ViewModelBase
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly IInventoryService _inventoryService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly Guid _productId;
        private readonly List<Guid> _productPackagingIds;
        
        public event Action? RequestClose;
        
        /// <summary>
        /// Get-only, so bindings keep this one instance, and refreshes change its contents instead
        /// of replacing it.
        /// </summary>
        public ObservableCollection<ProductionPlanDetailItem> Items { get; } = [];

        public ProductionPlanMapDetailViewModel(Guid productId, List<Guid> productPackagingIds)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            
            _productId = productId;
            _productPackagingIds = productPackagingIds;
        }

        protected override async Task InitializeAsync()
        {
            await RefreshDataAsync();
            await RefreshItemsAsync();
        }

        private static async Task RefreshDataAsync()
        {
            await Task.WhenAll([]);
        }

        /// <summary>
        /// Rows whose Product, ProductPackaging and Lot compare equal become one item. For example,
        /// two rows of the same lot with 5 and 3 give one item with Quantity 8.
        /// </summary>
        private async Task<List<ProductionPlanDetailItem>> GetItems()
        {
            var stockLevels = await _inventoryService.GetStockLevelsAsync(
                new InventoryFilter
                {
                    ProductIds = [_productId],
                    ProductPackagingIds = _productPackagingIds
                },
                true, true);

            return
            [
                ..stockLevels.GroupBy(s => new { s.Product, s.ProductPackaging, s.Lot })
                    .Select(g => new ProductionPlanDetailItem {
                        Product = g.Key.Product, 
                        ProductPackaging = g.Key.ProductPackaging, 
                        Lot = g.Key.Lot,
                        Quantity = g.Sum(x => x.Quantity)
                    })
            ];
        }

        private async Task RefreshItemsAsync()
        {
            // The new list is fetched before Clear, so Items is not left empty while the query is
            // awaited.
            var items = await GetItems();
            Items.Clear();
            foreach (var item in items)
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// The toolkit generates a CloseCommand property from this method for the view to bind to.
        /// </summary>
        [RelayCommand]
        public void Close()
        {
            RequestClose?.Invoke();
        }

        public class ProductionPlanDetailItem
        {
            public required Product Product { get; init; }
            public required ProductPackaging ProductPackaging { get; init; }
            public required Lot Lot { get; init; }
            public required decimal Quantity { get; init; }
        }
    }
}
