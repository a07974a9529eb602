using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Search dialog list: reloads the items that match the typed search, keeps the selected item
/// across reloads, and closes with the chosen one (Confirm or double click) or none (Cancel).
/// </summary>
public abstract partial class SearchViewModelBase<T> : ObservableObject, IDisposable where T : class
{
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly List<IDisposable> _changeHandlers = [];

    /// <summary>
    /// Invoked with (true, item) on confirm and (false, null) on cancel.
    /// </summary>
    public Action<bool, T?>? RequestClose;

    public ObservableCollection<T> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial T? SelectedItem { get; set; }

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    protected SearchViewModelBase()
    {
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    }

    /// <summary>
    /// Reloads the list whenever an entity of the given type changes.
    /// </summary>
    protected void RefreshOnChanges<TEntity>() where TEntity : BaseEntity
    {
        var entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _changeHandlers.Add(entityEventStore.RegisterHandler<EntityChangedEvent<TEntity, Guid>>(evt =>
        {
            _ = RefreshItemsAsync();
        }));
    }

    /// <summary>
    /// Ends the reloads on changes; the dialog calls it when it closes.
    /// </summary>
    public void Dispose() => _changeHandlers.ForEach(handler => handler.Dispose());

    /// <summary>
    /// Runs before the load is handed to the UI thread; sets what the load reads.
    /// </summary>
    protected virtual void OnRefreshing()
    {
    }

    /// <summary>
    /// Loads the items that match the search, in the order the list shows them.
    /// </summary>
    protected abstract Task<IEnumerable<T>> LoadItemsAsync();

    /// <summary>
    /// The value that identifies an item across reloads, so the selection is kept.
    /// </summary>
    protected abstract object GetKey(T item);

    public async Task RefreshItemsAsync()
    {
        OnRefreshing();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var items = await LoadItemsAsync();
            var selectedKey = SelectedItem is { } selected ? GetKey(selected) : null;

            Items.Clear();
            foreach (var item in items)
            {
                Items.Add(item);
            }

            SelectedItem = Items.FirstOrDefault(i => Equals(GetKey(i), selectedKey));
        });
    }

    [RelayCommand]
    private async Task Search()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        if (SelectedItem == null)
        {
            return;
        }

        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem != null;

    [RelayCommand]
    private void GridDoubleClick()
    {
        Confirm();
    }
}
