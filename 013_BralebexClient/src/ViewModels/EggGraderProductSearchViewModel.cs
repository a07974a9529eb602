/*
 * Backs a product-picking dialog. The constructor resolves the product service, event store and
 * UI-thread helper from the ServiceLocator, subscribes to EggGraderProduct change events and
 * starts the first load. Every command and each change event ends in RefreshItemsAsync. It fetches
 * all products with the configured includes, then refills Items with those matching SearchQuery,
 * all on the UI thread. The dialog learns the outcome through RequestClose.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.ViewModels;

public partial class EggGraderProductSearchViewModel : ObservableObject, IDisposable {
  private readonly IEggGraderProductService _eggGraderProductService;
  private readonly IEntityEventStore _entityEventStore;
  private readonly IUIThreadHelper _uiThreadHelper;
  private readonly IDisposable _productChangedHandler;

  /// <summary>
  /// Empty unless the constructor gets includes; it is passed to GetAllAsync on every load.
  /// </summary>
  private readonly string[] _includes = [];

  /// <summary>
  /// Set by the dialog host. Cancel raises it with (false, null) and Confirm with (true, product);
  /// while it is unset, neither command has any effect.
  /// </summary>
  public Action<bool, EggGraderProduct?>? RequestClose;

  public ObservableCollection<EggGraderProduct> Items { get; } = [];

  [ObservableProperty]
  public partial EggGraderProduct? SelectedItem { get; set; }

  [ObservableProperty]
  public partial int CurrentPage { get; set; } = 1;

  [ObservableProperty]
  public partial int TotalPages { get; set; } = 1;

  [ObservableProperty]
  public partial int PageSize { get; set; } = 250;

  [ObservableProperty]
  public partial string SearchQuery { get; set; } = string.Empty;

  public EggGraderProductSearchViewModel(string[]? includes = null) {
    _eggGraderProductService = ServiceLocator.GetRequiredService<IEggGraderProductService>();
    _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
    _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    _includes = includes ?? [];

    // Any change to any EggGraderProduct starts a refresh that is not awaited, so the handler
    // returns at once.
    _productChangedHandler = _entityEventStore.RegisterHandler<EntityChangedEvent<EggGraderProduct, Guid>>(evt => {
      _ = RefreshItemsAsync();
    });
    LoadDataAsync();
  }

  /// <summary>
  /// Ends the reloads on product changes; the dialog calls it when it closes.
  /// </summary>
  public void Dispose() => _productChangedHandler.Dispose();

  private async Task LoadDataAsync() {
    await RefreshItemsAsync();
  }

  public async Task RefreshItemsAsync() {
    // Both the fetch and the changes to Items run inside the UI-thread callback, so the collection
    // is only modified on that thread.
    await _uiThreadHelper.RunOnUIThreadAsync(async () => {
      var data = await _eggGraderProductService.GetAllAsync(_includes, false);
      // Example: a query of " ab " becomes "ab". An empty query matches every product, because
      // Contains with an empty string is true.
      var search = SearchQuery.Trim();

      // The list is replaced wholesale by the products whose code or name holds the search. An
      // empty result leaves it empty.
      Items.Clear();
      foreach (var item in data.Where(p => p.Code.Contains(search, StringComparison.OrdinalIgnoreCase) || p.Name.Contains(search, StringComparison.OrdinalIgnoreCase)))
        Items.Add(item);
    });
  }

  [RelayCommand]
  public async Task Cancel() {
    RequestClose?.Invoke(false, null);
    await Task.CompletedTask;
  }

  [RelayCommand]
  public async Task Confirm() {
    // With no selection, RequestClose is not raised.
    if (SelectedItem == null)
      return;
    RequestClose?.Invoke(true, SelectedItem);
    await Task.CompletedTask;
  }

  [RelayCommand]
  public async Task GoFirst() {
    CurrentPage = 1;
    await LoadDataAsync();
  }

  [RelayCommand]
  public async Task GoLast() {
    CurrentPage = -1;
    await LoadDataAsync();
  }

  [RelayCommand]
  public async Task GoPrevious() {
    CurrentPage--;
    await LoadDataAsync();
  }

  [RelayCommand]
  public async Task GoNext() {
    CurrentPage++;
    await LoadDataAsync();
  }

  [RelayCommand]
  public async Task GoPage(int page) {
    CurrentPage = page;
    await LoadDataAsync();
  }

  [RelayCommand]
  public async Task Refresh() {
    await LoadDataAsync();
  }

  [RelayCommand]
  public async Task GridDoubleClick(EggGraderProduct? selectedProduct) {
    await Confirm();
  }

  [RelayCommand]
  public async Task Search() {
    await LoadDataAsync();
  }
}
