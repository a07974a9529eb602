/*
 * Backs a WPF screen that lists production requirements for one finished-product location on a
 * chosen date, with an optional filter by egg production system. Initialization loads the system
 * options, applies an optional preselected system, and then runs a document refresh. After that, a
 * refresh runs when the selected system changes, when the date changes, or when a Document entity
 * change event arrives, but only once the view model is initialized. Each refresh fetches the
 * requirements, totals the quantities per system for the option counts, filters the rows, and
 * rebuilds a grouped, sorted collection view on the UI thread. The owner is asked to close through
 * RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace Bralebex.Client.Wpf.ViewModels
{
    public partial class ProductionRequirementsOverviewViewModel : ViewModelBase
    {
        // Services
        private readonly IDocumentService _documentService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IInventoryService _inventoryService;
        private readonly IProductPackagingService _productPackagingService;
        private readonly IMessageDialogService _messageDialogService;

        // Ctor
        private readonly Guid _finishedProductLocationId;
        private readonly Guid? _initialEggProductionSystemId;
        /// <summary>
        /// Every refresh increments this counter at its start. A refresh applies its results only
        /// while its own number is still the latest, so when refreshes overlap, the newest one
        /// wins.
        /// </summary>
        private int _refreshVersion;
        public ProductionRequirementsOverviewViewModel(
            Guid finishedProductLocationId,
            Guid? initialEggProductionSystemId = default) : base()
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productPackagingService = ServiceLocator.GetRequiredService<IProductPackagingService>();

            _finishedProductLocationId = finishedProductLocationId;
            _initialEggProductionSystemId = initialEggProductionSystemId;

            // Any Document change triggers a document refresh. Events that arrive before
            // initialization completes are ignored.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>((evt =>
            {
                if (!IsInitialized)
                    return;

                RefreshDocumentsAsync();
            }));
        }

        protected override async Task InitializeAsync()
        {
            // 1a carga
            await RefreshDataAsync();

            // preseleccion
            if (_initialEggProductionSystemId.HasValue)
            {
                // Picks the option whose system id equals the preselected id. If none matches, the
                // selection becomes null, and the refresh then applies no system filter.
                SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(x => !(x.Item?.Id is null) && x.Item.Id == _initialEggProductionSystemId);
            }

            // This refresh is run explicitly because the property-change handlers skip refreshing
            // until IsInitialized is set.
            await RefreshDocumentsAsync();
        }
        #region Properties
        // Close request event
        public event Action<bool /* Sincroniza documento */, Document?>? RequestClose;

        // Observable props
        [ObservableProperty] public partial ObservableCollection<OptionWithCount<EggProductionSystem>> EggProductionSystemOptions { get; set; } = [];
        [ObservableProperty] public partial OptionWithCount<EggProductionSystem> SelectedEggProductionSystemOption { get; set; }
        [ObservableProperty] public partial DateTime SelectedDate { get; set; } = DateTime.Today;

        // Collection props
        public ObservableCollection<ProductionRequirementModel> Items { get; } = [];

        // Calculated props
        [ObservableProperty] public partial bool? SelectAllState { get; set; }

        // Commands
        [RelayCommand] protected static void ShowStockDetails(ProductionRequirementModel item)
        {
            // Opens a modal detail dialog for the row's product and its packaging ids. The product
            // Id must have a value.
            new ProductionPlanMapDetailDialog(new ProductionPlanMapDetailViewModel(item.Product.Id.Value, item.ProductPackagingIds)).ShowDialog();
        }
        /// <summary>
        /// Asks the owner to close without syncing a document and without passing one.
        /// </summary>
        [RelayCommand] public void Close() => RequestClose?.Invoke(false, null);
        #endregion
        #region On property events
        partial void OnSelectedEggProductionSystemOptionChanged(OptionWithCount<EggProductionSystem> oldValue, OptionWithCount<EggProductionSystem> newValue)
        {
            // Changes made while options are first loaded or preselected do not trigger a refresh
            // here.
            if (!IsInitialized)
                return;

            // Refresco
            if (oldValue?.Item?.Id != newValue?.Item?.Id)
            {
                // Only an actual change of system id refreshes. Two option objects for the same
                // system, such as after the options are rebuilt, do not.
                RefreshDocumentsAsync();
            }
        }
        partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
        {
            if (!IsInitialized)
                return;

            if (oldValue != newValue)
            {
                RefreshDocumentsAsync();
            }
        }
        partial void OnSelectAllStateChanged(bool? oldValue, bool? newValue)
        {
        }
        #endregion
        private async Task RefreshDataAsync()
        {
            Task eggProdSystemRefresh = RefreshEggProductionSystems();
            await Task.WhenAll(eggProdSystemRefresh);
        }
        private async Task RefreshEggProductionSystems()
        {
            // Save selection
            var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
            // The current id is captured before the list is cleared so it can be restored
            // afterwards. A null id restores the all-systems entry, and an id that is no longer
            // returned leaves the selection null.
            var selectedEggProductionSystemId = SelectedEggProductionSystemOption?.Item?.Id;

            // Repopulate
            EggProductionSystemOptions.Clear();
            // The entry with a null item stands for all systems and always comes first. A refresh
            // sets its count to the grand total.
            EggProductionSystemOptions.Add(new OptionWithCount<EggProductionSystem>(null, "[Todos]"));
            foreach (var eps in eggProductionSystems)
            {
                EggProductionSystemOptions.Add(new OptionWithCount<EggProductionSystem>(eps, eps.Name));
            }

            // Try to restore selection if still in the list
            SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(eps => eps.Item is null ? selectedEggProductionSystemId is null : eps.Item.Id == selectedEggProductionSystemId);
        }

        /// <summary>
        /// Wraps each requirement returned for this location, the selected date and the selected
        /// system id (null for all systems) in a row model.
        /// </summary>
        private async Task<List<ProductionRequirementModel>> GetItems() => (await InventoryUtil.GetProductionRequirementsAsync(_finishedProductLocationId, SelectedDate, SelectedEggProductionSystemOption?.Item?.Id, _documentService, _inventoryService, _productPackagingService))
            .Select(x => new ProductionRequirementModel(x))
            .ToList();

        private async Task RefreshDocumentsAsync()
        {
            // Example: refresh A takes version 1 and refresh B takes version 2 while A is still
            // awaiting. When A resumes, 1 no longer equals 2, so A discards its results.
            var version = Interlocked.Increment(ref _refreshVersion);
            var items = await GetItems();
            if (version != Volatile.Read(ref _refreshVersion))
                return;

            // El total se cuenta antes del filtro seleccionado en el combo
            var orderedQuantityByEggProductionSystem = items.GroupBy(x => x.Product.EggProductionSystemId!.Value).ToDictionary(g => g.Key, g => g.Sum(x => x.QuantityToProduce));
            // Per-system totals come from the full fetched list, so each option shows its own
            // count even while another system is selected. For example, A 10 and B 5 gives the
            // all-systems entry 15.
            var totalOrderedQuantity = orderedQuantityByEggProductionSystem.Sum(x => x.Value);

            // Filtrar por seleccion de sistema de produccion
            if (SelectedEggProductionSystemOption?.Item?.Id is not null)
            {
                // Keeps only the rows whose product belongs to the selected system.
                items = [.. items.Where(x => x.Product.EggProductionSystemId == SelectedEggProductionSystemOption?.Item?.Id)];
            }

            _uiThreadHelper.RunOnUIThread(() =>
            {
                // The version is checked again on the UI thread because a newer refresh may have
                // started after this work was queued.
                if (version != Volatile.Read(ref _refreshVersion))
                    return;
                // Repopulate
                foreach (var option in EggProductionSystemOptions)
                {
                    if (option.Item is null)
                    {
                        option.Count = totalOrderedQuantity;
                    }
                    else
                    {
                        // A system with no requirement rows shows 0.
                        var count = orderedQuantityByEggProductionSystem.TryGetValue(option.Item!.Id!.Value, out var qtyInEps) ? qtyInEps : 0m;
                        option.Count = count;
                    }
                }
                // The rows are replaced wholesale rather than merged.
                Items.Clear();
                foreach (var item in items)
                {
                    Items.Add(item);
                }

                // ----- Refreshing collection view
                var view = CollectionViewSource.GetDefaultView(Items);

                // DeferRefresh batches the grouping and sorting changes so the view refreshes
                // once, when the block is disposed.
                using (view.DeferRefresh())
                {
                    // Reset any existing grouping / sorting
                    view.GroupDescriptions.Clear();
                    view.SortDescriptions.Clear();
                    // Agrupado
                    view.GroupDescriptions.Add(new PropertyGroupDescription("PromisedDeliveryDate"));
                    // Ordenado
                    view.SortDescriptions.Add(new SortDescription("PromisedDeliveryDate", ListSortDirection.Ascending));
                    // Within each delivery-date group, rows are ordered by product name.
                    view.SortDescriptions.Add(new SortDescription("Product.Name", ListSortDirection.Ascending));
                }
            });
        }
    }
}
