/*
 * Backs a dialog that lists stock levels with available quantity above zero, optionally narrowed
 * by product type and lot-code text, and hands the chosen one back through RequestClose. The
 * constructor starts an asynchronous load that fetches product types (only when that filter is
 * shown) and then stock levels. Each reload builds its query from a clone of the base filter plus
 * the current product type and search text, then repopulates the bound collections on the UI
 * thread. Confirm and double-click report (true, item), while Cancel and a failed initial load
 * report (false, null).
 */
using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;
using Notification.Wpf;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// ViewModel para pesquisa e seleção de níveis de stock
/// </summary>
public partial class StockLevelSearchViewModel : ObservableObject
{
    private readonly IInventoryService _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IProductTypeService _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
    private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    private readonly InventoryFilter _filter;

    public StockLevelSearchViewModel(InventoryFilter filter, bool showProductTypeFilter = false)
    {
        // A null filter becomes an empty InventoryFilter, so later code can read _filter without a
        // null check.
        _filter = filter ?? new InventoryFilter();
        ShowProductTypeFilter = showProductTypeFilter;
        // Not awaited; InitializeAsync catches its own exceptions, so a failed load surfaces as an
        // error dialog rather than an unobserved task.
        _ = InitializeAsync();
    }

    // Eventos para comunicação com a View
    public event Action<bool, StockLevel?>? RequestClose;

    [ObservableProperty]
    public partial bool ShowProductTypeFilter { get; set; }

    /// <summary>
    /// These column flags are true when at least one loaded row's lot has the value; rows with a
    /// null Lot count as false, and an empty list gives false.
    /// </summary>
    public bool ShowBestBeforeDateColumn => StockLevels.Any(sl => sl.Lot?.HasBestBeforeDate == true);

    public bool ShowEggProducerCodeColumn => StockLevels.Any(sl => sl.Lot?.HasEggProducerCode == true);

    public bool ShowLayDateColumn => StockLevels.Any(sl => sl.Lot?.HasLayDate == true);

    public bool ShowProductionDateColumn => StockLevels.Any(sl => sl.Lot?.HasProductionDate == true);

    [ObservableProperty]
    public partial Bralebex.Core.Entities.ProductType SelectedProductType { get; set; }

    public ObservableCollection<ProductType> ProductTypes { get; } = [];

    [ObservableProperty]
    private string _searchQuery = string.Empty;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial StockLevel? SelectedItem { get; set; }

    /// <summary>
    /// Coleção de níveis de stock
    /// </summary>
    public ObservableCollection<Bralebex.Core.ValueObjects.StockLevel> StockLevels { get; } = [];

    [ObservableProperty]
    public partial bool IsBusy { get; set; }

    /// <summary>
    /// Inicializa os dados da ViewModel
    /// </summary>
    private async Task InitializeAsync()
    {
        IsBusy = true;

        try
        {
            await RefreshDataAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}","Erro interno");
            RequestClose?.Invoke(false, null);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Atualiza os tipos de produto e os níveis de stock
    /// </summary>
    private async Task RefreshDataAsync()
    {
        // Product types are loaded only when their selector is visible; otherwise ProductTypes
        // stays empty.
        if (ShowProductTypeFilter)
            await RefreshProductTypesAsync();

        await RefreshStockLevelsAsync();
    }

    /// <summary>
    /// Atualiza a lista de tipos de produto
    /// </summary>
    private async Task RefreshProductTypesAsync()
    {
        var productTypes = await _productTypeService.GetAllAsync();
        // A null ProductTypeIds places no restriction on the list; otherwise only the types whose
        // ids it contains are offered.
        if (_filter?.ProductTypeIds is not null)
        {
            productTypes = productTypes.Where(pt => _filter.ProductTypeIds.Contains(pt.Id!.Value)).ToList();
        }

        await _uiThreadHelper.RunOnUIThreadAsync(async Task () =>
        {
            ProductTypes.Clear();
            foreach (var item in productTypes)
            {
                ProductTypes.Add(item);
            }
        });
    }

    /// <summary>
    /// Atualiza a lista de níveis de stock
    /// </summary>
    private async Task RefreshStockLevelsAsync()
    {
        var filter = _filter.GetClone();
        // The selected type replaces any ids from the base filter with a single id, e.g. base ids
        // [3, 5] and selected type 5 give [5]; the change goes on the clone, so _filter keeps its
        // ids for later reloads.
        if (ShowProductTypeFilter && SelectedProductType is not null)
            filter.ProductTypeIds = [SelectedProductType.Id!.Value];
        // Whitespace-only text adds no lot-code condition, and other text is trimmed, e.g. "  AB12
        // " searches for "AB12".
        if (!string.IsNullOrWhiteSpace(SearchQuery))
            filter.LotCodeSearch = SearchQuery.Trim();
        var stockLevels = await _inventoryService.GetStockLevelsAsync(filter, true, true);

        await _uiThreadHelper.RunOnUIThreadAsync(async Task () =>
        {
            // Rows with zero or negative availability are dropped, so the dialog offers only stock
            // that can still be taken.
            stockLevels = stockLevels.Where(sl => sl.Available > 0).ToList();

            StockLevels.Clear();
            foreach (var item in stockLevels)
            {
                StockLevels.Add(item);
            }
            
            // Update column visibility after population
            OnPropertyChanged(nameof(ShowBestBeforeDateColumn));
            OnPropertyChanged(nameof(ShowEggProducerCodeColumn));
            OnPropertyChanged(nameof(ShowLayDateColumn));
            OnPropertyChanged(nameof(ShowProductionDateColumn));
        });
    }

    /// <summary>
    /// Reloads the stock levels whose lot code holds the search text.
    /// </summary>
    [RelayCommand]
    public async Task Search()
    {
        await RefreshStockLevelsAsync();
    }

    /// <summary>
    /// Comando para cancelar a ação
    /// </summary>
    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    /// <summary>
    /// Comando para confirmar a seleção
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public void Confirm()
    {
        // Guards direct calls that bypass the command's CanExecute check.
        if (SelectedItem == null)
            return;

        RequestClose?.Invoke(true, SelectedItem);
    }

    /// <summary>
    /// Verifica se pode confirmar a seleção
    /// </summary>
    protected bool CanConfirm() => SelectedItem != null;

    /// <summary>
    /// Comando para lidar com o duplo clique na grelha
    /// </summary>
    [RelayCommand]
    public void GridDoubleClick(StockLevel selectedItem)
    {
        // Uses the row passed by the grid rather than SelectedItem, with no null check.
        RequestClose?.Invoke(true, selectedItem);
    }

    /// <summary>
    /// Runs after every change of SelectedProductType and reloads the stock list for the new type;
    /// errors are swallowed so that IsBusy is always reset.
    /// </summary>
    async partial void OnSelectedProductTypeChanged(Bralebex.Core.Entities.ProductType oldValue, Bralebex.Core.Entities.ProductType newValue)
    {
        IsBusy = true;
        try
        {
            await RefreshStockLevelsAsync();
        }
        catch { }
        finally
        {
            IsBusy = false;
        }
    }
}
