/*
 * Lets the user pick one entity from a paged list filtered by search text; subclasses supply only
 * how a page is read. The caller listens to RequestClose. It carries true and the chosen item on
 * Confirm or a double click, and false and null on Cancel.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Picks one entity from a paged, searchable list: Confirm (or a double click) closes with
/// (true, selected item), Cancel with (false, null).
/// </summary>
public abstract partial class EntitySearchVM<T> : BaseEntityPaginatedIndexVM<T> where T : BaseDbEntity
{
    protected readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

    public event Action<bool, T?>? RequestClose;

    public ObservableCollection<T> Items { get; } = [];

    [ObservableProperty]
    private string searchQuery = string.Empty;

    [ObservableProperty]
    private T? selectedItem;

    protected abstract Task<PaginatedResult<T>> GetPageAsync(int pageNumber, int pageSize, string search);

    public override async Task Refresh()
    {
        try
        {
            // The current and total pages are taken from the result rather than kept from the
            // request. Unlike EntityIndexVM, Items is filled on the thread that resumes after the
            // await.
            var result = await GetPageAsync(CurrentPage, PageSize, SearchQuery);
            Items.Clear();
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;
            foreach (var item in result.Items)
                Items.Add(item);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao pesquisar");
        }
    }

    [RelayCommand]
    public async Task Search()
    {
        CurrentPage = 1;
        await Refresh();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clearing the text also returns to page 1, because it goes through Search.
        SearchQuery = string.Empty;
        await Search();
    }

    [RelayCommand]
    public void Confirm()
    {
        // With nothing selected, Confirm and a double click do nothing and the window stays open.
        if (SelectedItem is null)
            return;

        RequestClose?.Invoke(true, SelectedItem);
    }

    [RelayCommand]
    public void GridDoubleClick() => Confirm();

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke(false, null);
}
