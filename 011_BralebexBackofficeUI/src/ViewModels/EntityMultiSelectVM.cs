/*
 * Lets the user tick any number of loaded items. Subclasses say how items are read, which ones
 * start ticked, how an item matches the search and what each ticked item becomes, and they start
 * LoadAsync themselves. All loaded rows stay in one private list. Items shows only the rows that
 * match, as the same row objects, so ticks survive a change of search.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Ticks any number of items from a searchable list. The search filters the rows shown and keeps
/// the ticks; Confirm closes with (true, ticked items), Cancel with (false, null).
/// </summary>
public abstract partial class EntityMultiSelectVM<T, TResult> : ObservableObject
{
    protected readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private List<SelectableItem<T>> _all = [];

    public Window? Window { get; set; }

    public event Action<bool, List<TResult>?>? RequestClose;

    public ObservableCollection<SelectableItem<T>> Items { get; } = [];

    [ObservableProperty]
    private string searchQuery = string.Empty;

    protected abstract Task<List<T>> LoadItemsAsync();

    protected abstract bool IsInitiallySelected(T item);

    protected abstract bool Matches(T item, string search);

    protected abstract TResult ToResult(T item);

    protected async Task LoadAsync()
    {
        try
        {
            _all = (await LoadItemsAsync()).Select(i => new SelectableItem<T>(i, IsInitiallySelected(i), true)).ToList();
            ApplySearch();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar a lista");
        }
    }

    partial void OnSearchQueryChanged(string value) => ApplySearch();

    private void ApplySearch()
    {
        Items.Clear();
        // Blank or whitespace-only text shows every row. Otherwise the text is trimmed before it
        // reaches Matches, so " ab " is tested as "ab".
        foreach (var row in _all.Where(r => string.IsNullOrWhiteSpace(SearchQuery) || Matches(r.Item, SearchQuery.Trim())))
            Items.Add(row);
    }

    [RelayCommand]
    public void SelectAll()
    {
        // Only the visible rows change; rows hidden by the search keep their ticks.
        foreach (var row in Items)
            row.IsSelected = true;
    }

    [RelayCommand]
    public void ClearSelection()
    {
        foreach (var row in Items)
            row.IsSelected = false;
    }

    [RelayCommand]
    public void Confirm() => RequestClose?.Invoke(true, _all.Where(r => r.IsSelected).Select(r => ToResult(r.Item)).ToList());

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke(false, null);
}
