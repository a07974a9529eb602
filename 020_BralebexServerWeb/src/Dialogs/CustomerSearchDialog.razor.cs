/*
 * Shows a MudBlazor dialog where the user picks one customer from a table that loads its data one
 * page at a time from the server. The table calls ServerReload, which copies the optional
 * CustomerFilter parameter, applies the pending-orders toggle and passes the page, the search term
 * and the Includes to CustomerService. Changing the search text or the toggle stores the new value
 * and asks the table to reload. Confirm returns the selected customer as an Ok result, and Cancel
 * closes the dialog without it.
 */
using CloneExtensions;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs;
public partial class CustomerSearchDialog : ComponentBase
{
    [CascadingParameter] IMudDialogInstance MudDialog { get; set; }
    [Inject] ICustomerService CustomerService { get; set; }
    [Parameter] public CustomerFilter? CustomerFilter { get; set; }

    [Parameter] public string[]? Includes { get; set; }
    public List<Customer> customers { get; set; } = [];
    private MudTable<Customer> _table;
    private string _searchTerm;

    private bool _hasPendingOrders;
    [Parameter] public bool ShowHasPendingOrdersFilter { get; set; }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        // When the caller shows the pending-orders filter, the toggle starts switched on;
        // otherwise it starts off.
        _hasPendingOrders = ShowHasPendingOrdersFilter;
    }

    public Customer selectedCustomer { get; set; }

    private async Task OnFilterChanged(bool value)
    {
        _hasPendingOrders = value;
        // _table stays null until the MudTable reference is bound. A change made before that only
        // stores the value, which the table's first load then uses.
        if (_table != null)
        {
            await _table.ReloadServerData();
        }
    }

    private async Task OnSearchChanged(string value)
    {
        _searchTerm = value;
        if (_table != null)
        {
            await _table.ReloadServerData();
        }
    }

    private async Task<TableData<Customer>> ServerReload(TableState state, CancellationToken token)
    {
        // Cloning keeps the caller's filter unchanged when HasPendingOrders is overwritten below.
        var filter = CustomerFilter?.GetClone() ?? new CustomerFilter();
        // When the toggle is off, the filter gets null rather than false, so it does not filter by
        // pending orders at all.
        filter.HasPendingOrders = _hasPendingOrders ? true : null;

        // MudTable counts pages from zero, but the service counts them from one. For example,
        // table page 0 with size 10 asks the service for page 1.
        var result = await CustomerService.GetPaginatedAsync(
            pageNumber: state.Page + 1,
            pageSize: state.PageSize,
            search: _searchTerm,
            filter: filter,
            orderCriteria: null,
            includes: Includes
        );

        return new TableData<Customer>
        {
            TotalItems = result.TotalItems,
            Items = result.Items
        };
    }
    private string SelectedRowClassFunc(Customer element, int rowNumber)
    {
        // Gives the row matching selectedCustomer the "selected" CSS class, so the chosen customer
        // stays highlighted.
        if (selectedCustomer != null && selectedCustomer == element)
            return "selected";
        else
            return string.Empty;
    }

    private void Cancel() => MudDialog.Close();

    private void Confirm()
    {
        // With no row selected, Confirm does nothing and the dialog stays open.
        if (selectedCustomer == null)
            return;

        MudDialog.Close(DialogResult.Ok(selectedCustomer));
    }
}
