/*
 * Edits a vehicle passed in by setting it as Entity directly, with no load by id. With none given,
 * Entity stays as the base class sets it. Saving hands the entity to the vehicle service, and
 * closing closes Window whether or not it saved.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates a vehicle, or edits the one given.
/// </summary>
public partial class VehicleDetailVM : EntityDetailVM<Vehicle>
{
    private readonly IVehicleService _service = ServiceLocator.GetRequiredService<IVehicleService>();

    public VehicleDetailVM(Vehicle? vehicle = null)
    {
        if (vehicle is not null)
            Entity = vehicle;
    }

    protected override void Close(bool saved) => Window?.Close();

    protected override async Task<Vehicle?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Vehicle entity) => _service.SaveAsync(entity);
}
