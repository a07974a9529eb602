/*
 * Lists locations page by page from the location service and opens the location detail window by
 * id to add or edit one.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of locations.
/// </summary>
public partial class LocationIndexVM : EntityIndexVM<Location>
{
    private readonly ILocationService _service = ServiceLocator.GetRequiredService<ILocationService>();

    public LocationIndexVM()
    {
        // Starts loading without waiting, as the base list expects its subclasses to do.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Location>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item gives a null id, which opens the window for a new location.
    /// </summary>
    protected override Window? CreateDetailWindow(Location? item) => new LocationDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Location item) => _service.DeleteAsync(item);
}
