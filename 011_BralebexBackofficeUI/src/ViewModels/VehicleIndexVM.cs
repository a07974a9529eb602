/*
 * Supplies the base list with vehicle data and actions: pages come from the vehicle service by
 * page number, size and search text, and deletions go to the same service. The constructor starts
 * the first load without waiting.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of vehicles.
/// </summary>
public partial class VehicleIndexVM : ExcelEntityIndexVM<Vehicle>
{
    private readonly IVehicleService _service = ServiceLocator.GetRequiredService<IVehicleService>();

    public VehicleIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Vehicle>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// The detail window gets the vehicle object itself rather than its id, and null for a new
    /// vehicle.
    /// </summary>
    protected override Window? CreateDetailWindow(Vehicle? item) => new VehicleDetailWindow(item);

    protected override Task<bool> DeleteItemAsync(Vehicle item) => _service.DeleteAsync(item);
}
