/*
 * Runs a paged customer lookup for a picker dialog that reports the chosen customer, or a cancel,
 * to its owner through RequestClose. Every command funnels into LoadDataAsync, which queries the
 * customer service with the current page, page size, search text, optional filter and includes,
 * then replaces Items on the UI thread. The page number the service reports is written back into
 * CurrentPage, so navigation commands only propose a page. Customer change events trigger the same
 * reload.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class CustomerSearchVM : ObservableObject
{
    private readonly ICustomerService _customerService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly CustomerFilter? _filter;
    private readonly string[] _includes = [];

    public Window? Window { get; set; }

    public event Action<bool, Customer?>? RequestClose;

    public ObservableCollection<Customer> Items { get; } = [];

    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    [ObservableProperty]
    private Customer? selectedItem;

    public CustomerSearchVM(CustomerFilter? filter = null, string[]? includes = null)
    {
        _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _filter = filter;
        _includes = includes ?? [];

        // The handler is marshalled onto the application dispatcher before reloading, so a change
        // event raised off the UI thread still reloads from the UI thread.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Customer, Guid>>(evt =>
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(() =>
            {
                _ = LoadDataAsync();
            });
        });

        // Started without awaiting, so the constructor returns before the first page arrives and
        // Items starts empty.
        _ = LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        // Union drops duplicates, so includes such as ["Orders", "Orders"] reach the service as
        // ["Orders"].
        var includes = Enumerable.Empty<string>().Union(_includes).ToArray();
        var paginatedResults = await _customerService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, _filter, null, includes);

        // Clearing and refilling here keeps the bound collection changing only on the UI thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var item in paginatedResults.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand]
    public async Task Cancel()
    {
        RequestClose?.Invoke(false, null);
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Confirm()
    {
        // With no row selected the dialog stays open and RequestClose is not raised.
        if (SelectedItem is null) return;
        RequestClose?.Invoke(true, SelectedItem);
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // Passes -1 to the service as the page, then the page the service returns overwrites
        // CurrentPage in LoadDataAsync.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // No bounds check here; from page 1 this requests page 0 and relies on the page number
        // returned by the service.
        CurrentPage--;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage++;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPage(int page)
    {
        CurrentPage = page;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task Refresh() => await LoadDataAsync();

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Confirm();
    }

    [RelayCommand]
    public async Task Search() => await LoadDataAsync();

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Editing SearchQuery alone does not reload; Search and ClearSearch are what apply it.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
