/*
 * Backs a window that lists inventory lots by their validity risk, with summary counts per risk
 * level. The constructor resolves its services and starts loading without waiting: first the
 * locations that hold stock, then the risk rows. A change to the selected location, product, lot
 * code or status code starts a new row query without awaiting it. Rows are narrowed by status and
 * sorted after the counts are taken. Commands open the product search and lot detail dialogs as
 * modals owned by Window.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class ValidityRiskIndexVM : ObservableObject
    {
        private readonly IInventoryService _inventoryService;
        private readonly ILocationService _locationService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Owner for the dialogs this view model opens; it can stay null.
        /// </summary>
        public Window? Window { get; set; }
        public ObservableCollection<Location> Locations { get; }
        /// <summary>
        /// Fixed list of the three risk statuses, in the order Warning, Critical, Expired.
        /// </summary>
        public List<ValidityRiskStatus> ValidityRiskStatuses { get; }
        public ObservableCollection<LotValidityRisk> Rows { get; }

        /// <summary>
        /// Setting the product also refreshes the display name and HasSelectedProduct, and
        /// re-evaluates whether ProductClearCommand can run.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(SelectedProductDisplayName))]
        [NotifyPropertyChangedFor(nameof(HasSelectedProduct))]
        [NotifyCanExecuteChangedFor(nameof(ProductClearCommand))]
        private Product? _selectedProduct;

        [ObservableProperty]
        private string _lotCode;

        public string SelectedProductDisplayName => SelectedProduct?.Name ?? string.Empty;
        public bool HasSelectedProduct => SelectedProduct != null;

        [ObservableProperty]
        private Location? _selectedLocation;

        [ObservableProperty]
        private ValidityRiskStatusCode? _selectedValidityRiskStatusCode;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TotalRiskCount))]
        private int _expiredCount;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TotalRiskCount))]
        private int _criticalCount;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TotalRiskCount))]
        private int _warningCount;

        /// <summary>
        /// Sum of the three tiles, raised whenever any of them changes; for example, 2 expired, 3
        /// critical and 5 warning give 10.
        /// </summary>
        public int TotalRiskCount => ExpiredCount + CriticalCount + WarningCount;

        /// <summary>
        /// Changing the selection re-evaluates ViewCommand, so the view action is enabled only
        /// while the row has a lot.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ViewCommand))]
        private LotValidityRisk? _selectedItem;

        public ValidityRiskIndexVM()
        {
            Locations = new ObservableCollection<Location>();
            ValidityRiskStatuses = new List<ValidityRiskStatus>
            {
                ValidityRiskStatus.Warning,
                ValidityRiskStatus.Critical,
                ValidityRiskStatus.Expired,
            };
            Rows = new ObservableCollection<LotValidityRisk>();
            _lotCode = string.Empty;

            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // The task is discarded, so the constructor returns before any locations or rows are
            // loaded.
            _ = InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            // Locations load before the rows, so a restored location is already set when the first
            // row query builds its filter.
            await RefreshDataAsync();
            await RefreshStockLevelsAsync();
        }

        private async Task RefreshDataAsync()
        {
            // Every refresh listed here runs at once, and the method waits for all of them; only
            // locations are listed.
            var tasks = new Task[]
            {
                RefreshLocationsAsync(),
            };

            await Task.WhenAll(tasks);
        }

        private async Task RefreshLocationsAsync()
        {
            // The Id is captured before the reload so the selection can be found again among the
            // new Location objects. If that location no longer has stock, FirstOrDefault gives
            // null, which clears the selection and starts a row refresh.
            var selectedLocationId = SelectedLocation?.Id;
            var locations = await _locationService.GetAllAsync(
                filter: new LocationFilter
                {
                    HasStock = true
                });
            var orderedLocations = locations
                .OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase)
                .ToList();

            // The bound collection and the selection are changed on the UI dispatcher.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Locations.Clear();
                foreach (var location in orderedLocations)
                {
                    Locations.Add(location);
                }

                SelectedLocation = selectedLocationId.HasValue
                    ? Locations.FirstOrDefault(x => x.Id == selectedLocationId.Value)
                    : null;
            });
        }

        private async Task RefreshStockLevelsAsync()
        {
            try
            {
                // Location and product become single-item lists when one is selected and null
                // otherwise. The lot code is passed as it stands, even when empty.
                var result = await InventoryUtil.GetLotValidityRisksAsync(_inventoryService, new InventoryFilter
                {
                    LocationIds = SelectedLocation?.Id is Guid locationId ? [locationId] : null,
                    ProductIds = SelectedProduct?.Id is Guid productId ? [productId] : null,
                    LotCodeSearch = LotCode
                });
                // The counts come from the result before the status filter, so the summary tiles
                // keep showing every risk level while the grid is filtered by status.
                var expiredCount = result.Count(x => x.Status == ValidityRiskStatus.Expired);
                var criticalCount = result.Count(x => x.Status == ValidityRiskStatus.Critical);
                var warningCount = result.Count(x => x.Status == ValidityRiskStatus.Warning);
                var visibleRows = result;
                if (SelectedValidityRiskStatusCode.HasValue)
                {
                    // The grid filter compares StatusCode with the chosen code, while the tiles
                    // above count by Status.
                    visibleRows = visibleRows.Where(x => x.StatusCode == SelectedValidityRiskStatusCode).ToList();
                }

                // Rows sort by expiry date, then by product name, then by lot code, both names
                // compared without case in the current culture.
                visibleRows = [.. visibleRows
                    .OrderBy(x => x.ExpiryDate)
                    .ThenBy(x => x.Product.Name, StringComparer.CurrentCultureIgnoreCase)
                    .ThenBy(x => x.Lot.Code, StringComparer.CurrentCultureIgnoreCase)];

                // The rows and all three counts are replaced together in one UI-thread call.
                await _uiThreadHelper.RunOnUIThreadAsync(() =>
                {
                    Rows.Clear();
                    foreach (var item in visibleRows)
                    {
                        Rows.Add(item);
                    }

                    ExpiredCount = expiredCount;
                    CriticalCount = criticalCount;
                    WarningCount = warningCount;
                });
            }
            catch
            {
                // On any failure the grid is emptied, but the tiles keep their previous counts.
                await _uiThreadHelper.RunOnUIThreadAsync(() =>
                {
                    Rows.Clear();
                });
            }
        }

        [RelayCommand]
        private void ProductSearch()
        {
            // A cancelled search returns null, and the current product stays selected.
            var product = ShowProductSearchWindow();
            if (product == null)
            {
                return;
            }

            SelectedProduct = product;
        }

        [RelayCommand(CanExecute = nameof(HasSelectedProduct))]
        private void ProductClear()
        {
            SelectedProduct = null;
        }

        [RelayCommand]
        private void GridDoubleClick()
        {
            // A double-click with no row selected does nothing.
            if (SelectedItem == null)
            {
                return;
            }

            // View is called directly, so its CanExecute is not consulted; View checks the lot
            // itself.
            View();
        }

        [RelayCommand(CanExecute = nameof(CanView))]
        private void View()
        {
            if (SelectedItem?.Lot == null)
            {
                return;
            }

            // The dialog gets the selected row's lot and blocks until it is closed.
            var window = new LotDetailWindow(SelectedItem.Lot);
            window.Owner = Window;
            window.ShowDialog();
        }

        private bool CanView()
        {
            return SelectedItem?.Lot != null;
        }

        private Product? ShowProductSearchWindow()
        {
            var window = new ProductSearchWindow
            {
                Owner = Window
            };

            // ShowDialog returns a nullable bool, and only true returns the chosen product; false
            // or null give null.
            if (window.ShowDialog() == true)
            {
                return window.Result;
            }

            return null;
        }

        /// <summary>
        /// The generated setters call these handlers only when the value actually changes, so
        /// setting an equal value starts no query.
        /// </summary>
        partial void OnSelectedLocationChanged(Location? value)
        {
            _ = RefreshStockLevelsAsync();
        }

        partial void OnSelectedProductChanged(Product? value)
        {
            _ = RefreshStockLevelsAsync();
        }

        partial void OnLotCodeChanged(string value)
        {
            _ = RefreshStockLevelsAsync();
        }

        partial void OnSelectedValidityRiskStatusCodeChanged(ValidityRiskStatusCode? value)
        {
            _ = RefreshStockLevelsAsync();
        }
    }
}
