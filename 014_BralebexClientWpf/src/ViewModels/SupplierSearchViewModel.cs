using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Terminal supplier search: lists the suppliers that match the caller's filter and the typed
/// search, optionally only those with pending requests, and closes with the chosen one.
/// </summary>
public partial class SupplierSearchViewModel : SearchViewModelBase<Supplier>
{
    private readonly ISupplierService _supplierService;

    private readonly SupplierFilter _filter;
    private readonly string[] _includes;

    public bool ShowHasPendingRequestsFilter { get; }

    [ObservableProperty]
    public partial bool HasPendingRequests { get; set; }

    public SupplierSearchViewModel(SupplierFilter? filter = null, bool showHasPendingRequestsFilter = false, string[]? includes = null)
    {
        _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();

        _filter = filter ?? new SupplierFilter();
        _includes = includes ?? [];

        ShowHasPendingRequestsFilter = showHasPendingRequestsFilter;
        // The pending-requests restriction starts on only when its toggle is shown.
        HasPendingRequests = showHasPendingRequestsFilter;

        RefreshOnChanges<Supplier>();

        _ = RefreshItemsAsync();
    }

    partial void OnHasPendingRequestsChanged(bool value)
    {
        _ = RefreshItemsAsync();
    }

    protected override void OnRefreshing()
    {
        // A hidden toggle leaves the caller's own HasPendingRequests setting untouched.
        if (ShowHasPendingRequestsFilter)
        {
            _filter.HasPendingRequests = HasPendingRequests ? true : null;
        }
    }

    protected override async Task<IEnumerable<Supplier>> LoadItemsAsync()
    {
        var suppliers = await _supplierService.GetAllAsync(SearchQuery, _filter, _includes);
        return suppliers.OrderBy(c => c.Name);
    }

    protected override object GetKey(Supplier item) => item.Id;
}
