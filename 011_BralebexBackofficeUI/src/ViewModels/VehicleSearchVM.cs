/*
 * Feeds the base search list with vehicle pages from the injected service, by page number, size
 * and search text. The service is assigned before the first load starts, since pages are read
 * through it.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Picks a vehicle.
/// </summary>
public partial class VehicleSearchVM : EntitySearchVM<Vehicle>
{
    private readonly IVehicleService _vehicleService;

    public VehicleSearchVM(IVehicleService vehicleService)
    {
        _vehicleService = vehicleService;
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Vehicle>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _vehicleService.GetPaginatedAsync(pageNumber, pageSize, search);
}
