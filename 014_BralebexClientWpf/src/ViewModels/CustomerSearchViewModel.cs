using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Terminal customer search: lists the customers that match the caller's filter and the typed
/// search, optionally only those with pending orders, and closes with the chosen one.
/// </summary>
public partial class CustomerSearchViewModel : SearchViewModelBase<Customer>
{
    private readonly ICustomerService _customerService;

    private readonly CustomerFilter _filter;
    private readonly string[] _includes;

    public bool ShowHasPendingOrdersFilter { get; }

    [ObservableProperty]
    public partial bool HasPendingOrders { get; set; }

    public CustomerSearchViewModel(CustomerFilter? filter = null, string[]? includes = null, bool showHasPendingOrdersFilter = false)
    {
        _customerService = ServiceLocator.GetRequiredService<ICustomerService>();

        _filter = filter ?? new CustomerFilter();
        _includes = includes ?? [];

        ShowHasPendingOrdersFilter = showHasPendingOrdersFilter;
        // The pending-orders restriction starts on only when its toggle is shown.
        HasPendingOrders = showHasPendingOrdersFilter;

        RefreshOnChanges<Customer>();

        _ = RefreshItemsAsync();
    }

    partial void OnHasPendingOrdersChanged(bool value)
    {
        _ = RefreshItemsAsync();
    }

    protected override void OnRefreshing()
    {
        // A hidden toggle leaves the caller's own HasPendingOrders setting untouched.
        if (ShowHasPendingOrdersFilter)
        {
            _filter.HasPendingOrders = HasPendingOrders ? true : null;
        }
    }

    protected override async Task<IEnumerable<Customer>> LoadItemsAsync()
    {
        var customers = await _customerService.GetAllAsync(SearchQuery, _filter, _includes);
        return customers.OrderBy(c => c.Name);
    }

    protected override object GetKey(Customer item) => item.Id;
}
