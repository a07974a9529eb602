/*
 * Vehicle data access built on DBBaseEntityService: the repository goes to the base constructor
 * and also into a typed field, through which the licence plate lookup runs.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds the lookup by licence plate to DBBaseEntityService over the vehicle repository.
/// </summary>
public class DBVehicleService : DBBaseEntityService<Vehicle>, IVehicleService
{
    private readonly IVehicleRepository _vehicleRepository;

    public DBVehicleService(AppDbContext dbContext, IVehicleRepository vehicleRepository, IEntityEventStore entityEventStore)
        : base(dbContext, vehicleRepository, entityEventStore)
    {
        _vehicleRepository = vehicleRepository;
    }

    public async Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, string[]? includes = null)
    {
        // The plate is passed exactly as received, with no trimming or case change here, and null
        // comes back when nothing matches.
        return await _vehicleRepository.FindByAsync(x => x.LicensePlate, licensePlate, includes);
    }
}
