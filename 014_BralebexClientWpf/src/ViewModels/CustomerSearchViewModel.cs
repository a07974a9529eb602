using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Terminal customer search: lists the customers that match the caller's filter and the typed
/// search, optionally only those with pending orders, and closes with the chosen one.
/// </summary>
public partial class CustomerSearchViewModel : ObservableObject
{
    private readonly ICustomerService _customerService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly CustomerFilter _filter;
    private readonly string[] _includes;

    /// <summary>
    /// Invoked with (true, customer) on confirm and (false, null) on cancel.
    /// </summary>
    public Action<bool, Customer?>? RequestClose;

    public ObservableCollection<Customer> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial Customer? SelectedItem { get; set; }

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    public bool ShowHasPendingOrdersFilter { get; }

    [ObservableProperty]
    public partial bool HasPendingOrders { get; set; }

    public CustomerSearchViewModel(CustomerFilter? filter = null, string[]? includes = null, bool showHasPendingOrdersFilter = false)
    {
        _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _filter = filter ?? new CustomerFilter();
        _includes = includes ?? [];

        ShowHasPendingOrdersFilter = showHasPendingOrdersFilter;
        // The pending-orders restriction starts on only when its toggle is shown.
        HasPendingOrders = showHasPendingOrdersFilter;

        _entityEventStore.RegisterHandler<EntityChangedEvent<Customer, Guid>>(evt =>
        {
            _ = RefreshItemsAsync();
        });

        _ = RefreshItemsAsync();
    }

    partial void OnHasPendingOrdersChanged(bool value)
    {
        _ = RefreshItemsAsync();
    }

    public async Task RefreshItemsAsync()
    {
        // A hidden toggle leaves the caller's own HasPendingOrders setting untouched.
        if (ShowHasPendingOrdersFilter)
        {
            _filter.HasPendingOrders = HasPendingOrders ? true : null;
        }

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var customers = await _customerService.GetAllAsync(SearchQuery, _filter, _includes);
            var selectedId = SelectedItem?.Id;

            Items.Clear();
            foreach (var customer in customers.OrderBy(c => c.Name))
            {
                Items.Add(customer);
            }

            SelectedItem = Items.FirstOrDefault(c => c.Id == selectedId);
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
