using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Base of the back-office list windows that page through one kind of entity: the window that
/// owns the dialogs it opens, the paging state and the page navigation. Refresh loads the page
/// CurrentPage names and takes CurrentPage and TotalPages back from the result.
/// </summary>
public abstract partial class BaseEntityPaginatedIndexVM<T> : ObservableObject where T : BaseDbEntity
{
    private Window? _window;

    public Window? Window
    {
        get => _window;
        set
        {
            _window = value;
            if (value is not null)
                value.Closed += (_, _) => OnWindowClosed();
        }
    }

    /// <summary>Called once the window that shows the list has closed.</summary>
    protected virtual void OnWindowClosed()
    {
    }

    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize = 100;

    public abstract Task Refresh();

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await Refresh();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        if (CurrentPage <= 1)
            return;

        CurrentPage--;
        await Refresh();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        if (CurrentPage >= TotalPages)
            return;

        CurrentPage++;
        await Refresh();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        CurrentPage = Math.Max(1, TotalPages);
        await Refresh();
    }
}
