/*
 * Manages locations. Every add or update is validated against its location type and saved in its
 * own transaction, and a created or updated event is raised afterwards. Before returning an egg
 * grader's locations, any missing per-track virtual locations for that grader are created through
 * the same AddAsync path. The egg grader and location type repositories are used only for lookups.
 * The location repository does the reads and writes.
 */
namespace Bralebex.Persistence.Services;

using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

public class DBLocationService : DBBaseEntityService<Location, LocationFilter>, ILocationService
{
    private readonly IEggGraderRepository _eggGraderRepository;
    private readonly ILocationRepository _locationRepository;
    private readonly ILocationTypeRepository _locationTypeRepository;

    public DBLocationService(
        AppDbContext dbContext,
        IEggGraderRepository eggGraderRepository,
        ILocationRepository locationRepository,
        ILocationTypeRepository locationTypeRepository,
        IEntityEventStore entityEventStore)
            : base(dbContext, locationRepository, entityEventStore)
    {
        _eggGraderRepository = eggGraderRepository;
        _locationRepository = locationRepository;
        _locationTypeRepository = locationTypeRepository;
    }

    /// <summary>
    /// Throws when no egg grader has this id. Otherwise it fills in missing track locations, then
    /// returns every location whose EggGraderId matches, not only virtual ones.
    /// </summary>
    public async Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null)
    {
        var eggGrader = await _eggGraderRepository.FindByIdAsync(eggGraderId) ?? throw new Exception("Classificador não encontrada");

        await EnsureEggGraderVirtualLocationsAsync(eggGrader);

        return await _locationRepository.GetByAsync(x => x.EggGraderId, eggGraderId, includes);
    }

    /// <summary>
    /// Adds a virtual location for each track from 1 to NumTracks that has no location yet, so
    /// repeated calls add nothing new. Example: NumTracks 4 with existing tracks {1, 3} creates
    /// tracks 2 and 4. NumTracks of 0 or less creates none.
    /// </summary>
    private async Task EnsureEggGraderVirtualLocationsAsync(EggGrader eggGrader)
    {
        if (!eggGrader.Id.HasValue)
        {
            throw new ArgumentException("EggGrader must be persisted.", nameof(eggGrader));
        }

        var existingLocations = await _locationRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id.Value);
        // Locations without a track number are ignored here.
        var existingZones = existingLocations
            .Where(l => l.EggGraderTrackNum.HasValue)
            .Select(l => l.EggGraderTrackNum!.Value)
            .ToHashSet();

        for (int track = 1; track <= eggGrader.NumTracks; track++)
        {
            if (!existingZones.Contains(track))
            {
                // The Code is "EGT" plus at most the first 7 characters of the grader's code, so
                // every track of one grader gets the same Code. Example: "ABCDEFGHIJ" gives
                // "EGTABCDEFG". ParentId comes from the grader's packing center location and is
                // checked by _saveAsync against the warehouse type's root rule.
                var newVirtualLocation = new Location
                {
                    Name = $"{eggGrader.Name} (Pista: {track})",
                    Code = $"EGT{eggGrader.Code.Substring(0, Math.Min(7, eggGrader.Code.Length))}",
                    TypeId = LocationType.WarehouseId,
                    IsActive = true,
                    CanSupplyProductionComponents = true,
                    IsVirtual = true,
                    EggGraderId = eggGrader.Id.Value,
                    EggGraderTrackNum = track,
                    ParentId = eggGrader.PackingCenterLocationId
                };

                // Each track is committed separately with its own created event. A failure on a
                // later track leaves the earlier ones saved.
                await AddAsync(newVirtualLocation);
            }
        }
    }
    
    /// <summary>
    /// AddAsync and UpdateAsync share _saveAsync, which picks insert or update from Id alone. The
    /// event raised follows which method was called.
    /// </summary>
    public async override Task<Guid> AddAsync(Location location)
    {
        Guid result;
        result = await _saveAsync(location);

        await _entityEventStore.Raise(new EntityCreatedEvent<Location, Guid>(result));

        return result;
    }

    public async override Task<Guid> UpdateAsync(Location location)
    {
        Guid result;
        result = await _saveAsync(location);

        await _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(result));

        return result;
    }

    /// <summary>
    /// All validation runs before the transaction opens, so invalid input throws without touching
    /// the database.
    /// </summary>
    private async Task<Guid> _saveAsync(Location location)
    {
        if (location == null) throw new ArgumentNullException(nameof(location));

        // An attached navigation overrides the foreign key already set, and is then cleared. Null
        // navigations leave their foreign keys unchanged.
        if (location.Parent != null)
        {
            location.ParentId = location.Parent.Id;
            location.Parent = null;
        }

        if (location.Type != null)
        {
            location.TypeId = location.Type.Id;
            location.Type = null;
        }

        if (location.Country != null)
        {
            location.CountryId = location.Country.Id;
            location.Country = null;
        }

        // Checked after the Type navigation is flattened, so supplying only Type satisfies this
        // check.
        if (location.TypeId == null) throw new ArgumentNullException(nameof(location.TypeId));

        var locationType = await _locationTypeRepository.FindByIdAsync(location.TypeId.Value) ?? throw new ArgumentException($"Location type with ID {location.TypeId} does not exist.", nameof(location.TypeId));

        // A root type requires CountryId and lets ParentId be null. Any other type requires
        // ParentId and ignores CountryId.
        if (locationType.IsRoot)
        {
            if (location.CountryId == null) throw new ArgumentNullException(nameof(location.CountryId));
        }
        else
        {
            if (location.ParentId == null) throw new ArgumentNullException(nameof(location.ParentId));
        }

        // Unlike handling units, a new transaction is always begun here rather than joining an
        // existing one.
        using var transaction = await _dbContext.Database.BeginTransactionAsync();
        try
        {
            if (!location.Id.HasValue)
            {
                location = await _locationRepository.AddAsync(location);
            }
            else
            {
                location = await _locationRepository.UpdateAsync(location);
            }

            await transaction.CommitAsync();
            return location.Id!.Value;
        }
        catch
        {
            await transaction.RollbackAsync();
            throw;
        }
    }
}
