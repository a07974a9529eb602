/*
 * Lists drivers a page at a time, passing the search text straight to the driver service. A row
 * opens in the driver detail window by id, and delete calls the service and returns its result.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of drivers.
/// </summary>
public partial class DriverIndexVM : ExcelEntityIndexVM<Driver>
{
    private readonly IDriverService _service = ServiceLocator.GetRequiredService<IDriverService>();

    public DriverIndexVM()
    {
        // The first page load starts without being awaited.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Driver>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item passes a null id, so the window opens on a new driver.
    /// </summary>
    protected override Window? CreateDetailWindow(Driver? item) => new DriverDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Driver item) => _service.DeleteAsync(item);
}
