using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// A paged list of one entity with search, and add / edit / delete through its detail window.
/// Subclasses say how a page is read, which window edits an item and how an item is deleted, and
/// call Refresh at the end of their constructor. Any change event for the entity reloads the page.
/// </summary>
public abstract partial class EntityIndexVM<T> : BaseEntityPaginatedIndexVM<T> where T : BaseDbEntity
{
    protected readonly IMessageDialogService _messageDialogService;
    protected readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<T> Items { get; } = [];

    [ObservableProperty]
    private string searchQuery = string.Empty;

    [ObservableProperty]
    private T? selectedItem;

    private readonly IDisposable _changeHandler;

    protected EntityIndexVM()
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _changeHandler = ServiceLocator.GetRequiredService<IEntityEventStore>()
            .RegisterHandler<EntityChangedEvent<T, Guid>>(evt => _ = Refresh());
    }

    /// <summary>A closed window stops listening to the entity's changes.</summary>
    protected override void OnWindowClosed() => _changeHandler.Dispose();

    protected abstract Task<PaginatedResult<T>> GetPageAsync(int pageNumber, int pageSize, string search);

    /// <summary>
    /// The window that edits the item, or creates a new one when item is null; null when the list
    /// has no detail window.
    /// </summary>
    protected abstract Window? CreateDetailWindow(T? item);

    protected abstract Task<bool> DeleteItemAsync(T item);

    /// <summary>False for a list whose items are made elsewhere: it offers no "Novo".</summary>
    public virtual bool CanAdd => true;

    [RelayCommand]
    public override async Task Refresh()
    {
        try
        {
            var result = await GetPageAsync(CurrentPage, PageSize, SearchQuery);
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Items.Clear();
                CurrentPage = result.CurrentPage;
                TotalPages = result.TotalPages;
                foreach (var item in result.Items)
                    Items.Add(item);
            });
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar a lista");
        }
    }

    [RelayCommand]
    public async Task Add()
    {
        var window = CreateDetailWindow(null);
        if (window is null)
            return;

        window.Owner = Window;
        window.ShowDialog();
        await Refresh();
    }

    [RelayCommand]
    public async Task Edit()
    {
        if (SelectedItem is null)
            return;

        var window = CreateDetailWindow(SelectedItem);
        if (window is null)
            return;

        window.Owner = Window;
        window.ShowDialog();
        await Refresh();
    }

    [RelayCommand]
    public async Task Delete()
    {
        if (SelectedItem is null)
            return;

        var answer = _messageDialogService.Show("Pretende eliminar o registo selecionado?", "Eliminar", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (answer != MessageDialogResult.Yes)
            return;

        try
        {
            if (!await DeleteItemAsync(SelectedItem))
                _messageDialogService.ShowError("Não foi possível eliminar o registo.", "Eliminar");
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Eliminar");
        }

        await Refresh();
    }

    [RelayCommand]
    public async Task GridDoubleClick() => await Edit();

    [RelayCommand]
    public async Task Search()
    {
        CurrentPage = 1;
        await Refresh();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await Refresh();
    }
}
