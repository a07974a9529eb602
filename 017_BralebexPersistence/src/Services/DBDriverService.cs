/*
 * Driver service made of the generic base plus FindByCodeAsync, which asks the driver repository
 * for the driver whose Code equals the given value.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds the lookup by code to DBBaseEntityService over the driver repository.
/// </summary>
public class DBDriverService : DBBaseEntityService<Driver>, IDriverService
{
    /// <summary>
    /// This is the same object as the base class's repository, kept typed as IDriverRepository.
    /// </summary>
    private readonly IDriverRepository _driverRepository;

    public DBDriverService(AppDbContext dbContext, IDriverRepository driverRepository, IEntityEventStore entityEventStore)
        : base(dbContext, driverRepository, entityEventStore)
    {
        _driverRepository = driverRepository;
    }

    public async Task<Driver?> FindByCodeAsync(string code, string[]? includes = null)
    {
        // Null when no driver has the code; includes are passed on unchanged.
        return await _driverRepository.FindByAsync(x => x.Code, code, includes);
    }
}
