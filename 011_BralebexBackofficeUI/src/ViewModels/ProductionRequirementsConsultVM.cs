/*
 * Loads production requirements from a minimum promised delivery date onward, optionally limited
 * to one egg production system, and shows them grouped and sorted by delivery date with running
 * totals. The constructor resolves its services from the service locator and starts a load that
 * fills the system options before the first query for items. Changing the date or the selected
 * system option starts a reload. Each reload takes a version number so only the newest query
 * replaces Items, on the UI thread, after which the totals are re-announced. Load errors are shown
 * in a dialog instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using OptionType = Bralebex.Core.OptionWithCount<Bralebex.Core.Entities.EggProductionSystem>;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class ProductionRequirementsConsultVM : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductPackagingService _productPackagingService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Version counter for RefreshItemsAsync; each call increments it, and a result is applied only
    /// if no later call has incremented it since.
    /// </summary>
    private readonly List<ProductionRequirement> _allItems = [];
    private int _refreshVersion;
    
    public ObservableCollection<OptionType> EggProductionSystemOptions { get; } = [];
    
    [ObservableProperty]
    private OptionType? _selectedEggProductionSystemOption;

    public ObservableCollection<string> CustomerOptions { get; } = [];
    
    public ObservableCollection<ProductionRequirement> Items { get; } = [];

    [ObservableProperty]
    private DateTime _selectedDate = DateTime.Today;
    
    [ObservableProperty]
    private ProductionRequirement? _selectedItem;

    /// <summary>
    /// The three totals are recomputed from Items on every read and are 0 when Items is empty.
    /// </summary>
    public decimal TotalOrderedQuantity
        => Items.Sum(x => x.OrderedQuantity);

    public decimal TotalAvailableFinishedStock
        => Items.Sum(x => x.QuantityInStock);

    public decimal TotalNetRequirement
        => Items.Sum(x => x.QuantityToProduce);

    public ProductionRequirementsConsultVM()
    {
        _documentService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IDocumentService>();
        _eggProductionSystemService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _entityEventStore = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IEntityEventStore>();
        _inventoryService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productPackagingService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IProductPackagingService>();
        _uiThreadHelper = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // The task is discarded; InititalizeAsync catches its own exceptions and shows them in a
        // dialog.
        _ = InititalizeAsync();
    }

    private async Task InititalizeAsync()
    {
        try
        {
            await RefreshDataAsync();
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
        }
    }

    private async Task RefreshDataAsync()
    {
        var refreshEggProductionSystemsTask = RefreshEggProductionSystems();
        
        await Task.WhenAll(refreshEggProductionSystemsTask);
    }

    private async Task RefreshEggProductionSystems()
    {
        var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
        // The current selection's id is kept so the same system can be reselected after the list
        // is rebuilt.
        var selectedEggProductionSystemId = SelectedEggProductionSystemOption?.Item?.Id;
        
        EggProductionSystemOptions.Clear();
        EggProductionSystemOptions.Add(new OptionType(null, "[Todos]", 0m));
        
        foreach (var eps in eggProductionSystems)
        {
            EggProductionSystemOptions.Add(new OptionType(eps, eps.Name, 0m));
        }
        
        SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(eps => eps.Item?.Id == selectedEggProductionSystemId);
    }

    private async Task RefreshItemsSafeAsync()
    {
        try
        {
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
        }
    }

    private async Task RefreshItemsAsync()
    {
        // Example: a call takes version 1 and a later call takes version 2. If the first query
        // finishes last, it sees 1 != 2 and discards its results, so the display matches the
        // newest filters.
        var version = Interlocked.Increment(ref _refreshVersion);
        var productionRequirements = await InventoryUtil.GetProductionRequirementsAsync(
            finishedProductLocationId: null,
            minPromisedDeliveryDate: SelectedDate,
            eggProductionSystemId: SelectedEggProductionSystemOption?.Item?.Id,
            documentService: _documentService,
            inventoryService: _inventoryService,
            productPackagingService: _productPackagingService);
        
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            // The version is checked on the UI thread, just before Items is replaced.
            if (version != Volatile.Read(ref _refreshVersion))
                return;

            Items.Clear();
            foreach (var item in productionRequirements)
            {
                Items.Add(item);
            }
            ApplyGrouping();
        });

        // The totals are re-announced even when a stale result was dropped; the totals just read
        // whatever Items currently holds.
        NotifySummaryProperties();
    }
    
    private void ApplyGrouping()
    {
        // Grouping and sorting are set on the default collection view shared by bindings to Items.
        var view = CollectionViewSource.GetDefaultView(Items);

        // DeferRefresh batches the changes so the view regroups and re-sorts once. The
        // descriptions are cleared first so repeated calls do not stack duplicate group or sort
        // levels.
        using (view.DeferRefresh())
        {
            view.GroupDescriptions.Clear();
            view.SortDescriptions.Clear();

            view.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRequirement.PromisedDeliveryDate)));

            view.SortDescriptions.Add(new System.ComponentModel.SortDescription(
                nameof(ProductionRequirement.PromisedDeliveryDate),
                System.ComponentModel.ListSortDirection.Ascending));

            // The secondary sort orders products by name within each delivery date.
            view.SortDescriptions.Add(new System.ComponentModel.SortDescription(
                nameof(ProductionRequirement.ProductName),
                System.ComponentModel.ListSortDirection.Ascending));
        }
    }

    private void NotifySummaryProperties()
    {
        OnPropertyChanged(nameof(TotalOrderedQuantity));
        OnPropertyChanged(nameof(TotalAvailableFinishedStock));
        OnPropertyChanged(nameof(TotalNetRequirement));
    }

    partial void OnSelectedEggProductionSystemOptionChanged(OptionType? oldValue, OptionType? newValue)
    {
        _ = RefreshItemsSafeAsync();
    }

    partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
    {
        _ = RefreshItemsSafeAsync();
    }
}
