using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of customers.
/// </summary>
public partial class CustomerIndexVM : ExcelEntityIndexVM<Customer>
{
    private readonly ICustomerService _service = ServiceLocator.GetRequiredService<ICustomerService>();

    public CustomerIndexVM()
    {
        // The first page is requested without being awaited, so the list fills in after
        // construction.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Customer>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item opens the window for a new customer. Otherwise the window gets only the id, not
    /// the listed instance.
    /// </summary>
    protected override Window? CreateDetailWindow(Customer? item) => new CustomerDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Customer item) => _service.DeleteAsync(item);
}
