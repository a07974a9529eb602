/*
 * Applies patches to BOMs, locations and terminals, in that order, inside one transaction, then
 * reports each changed entity through the event store. Each patch loads its row by id, overwrites
 * its print fields and updates it. Events are raised only after the try block completes, so a
 * request that fails raises none.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Writes the JalmeRel packaging print settings of BOMs, locations and terminals in one
/// transaction.
/// </summary>
public class DBJalmeRelService : IJalmeRelService
{
    /// <summary>
    /// The context is used only to begin or join a transaction; all writes go through the three
    /// repositories.
    /// </summary>
    private readonly AppDbContext _dbContext;
    private readonly IBOMRepository _bomRepository;
    private readonly ILocationRepository _locationRepository;
    private readonly ITerminalRepository _terminalRepository;
    private readonly IEntityEventStore _entityEventStore;

    public DBJalmeRelService(AppDbContext dbContext, IBOMRepository bomRepository, ILocationRepository locationRepository,
        ITerminalRepository terminalRepository, IEntityEventStore entityEventStore)
    {
        _dbContext = dbContext;
        _bomRepository = bomRepository;
        _locationRepository = locationRepository;
        _terminalRepository = terminalRepository;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// A BOM change is reported as a change of the BOM's product. Ids that match no stored row are
    /// refused and nothing is written.
    /// </summary>
    public async Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
    {
        // Gathers the ids that were written; it is both the return value and the source of the
        // events raised afterwards.
        JalmeRelPackagingPrintSettingsUpdateResult result = new();

        using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        // A transaction is begun only when none is current. Otherwise this work joins the caller's
        // transaction, leaves commit and rollback to the caller, and raises its events before that
        // outer commit.
        try
        {
            foreach (JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch patch in request.Boms)
            {
                // The first missing id throws, which rolls back any BOMs already updated when the
                // transaction was begun here.
                BOM bom = await _bomRepository.FindByIdAsync(patch.BomId)
                    ?? throw new Exception($"BOM não encontrada ({patch.BomId})");

                bom.JalmeRelPackagingTemplateCode = patch.JalmeRelPackagingTemplateCode;
                bom.JalmeRelUseAltPackingCenterCode = patch.JalmeRelUseAltPackingCenterCode;
                await _bomRepository.UpdateAsync(bom);

                // Each product id is added once, so two BOMs of the same product give one entry
                // and one event.
                if (!result.UpdatedProductIds.Contains(bom.ProductId))
                {
                    result.UpdatedProductIds.Add(bom.ProductId);
                }
            }

            foreach (JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch patch in request.Locations)
            {
                Location location = await _locationRepository.FindByIdAsync(patch.LocationId)
                    ?? throw new Exception($"Localização não encontrada ({patch.LocationId})");

                location.PackingCentreAltCode = patch.PackingCentreAltCode;
                await _locationRepository.UpdateAsync(location);
                // Location and terminal ids are added without a duplicate check, so an id repeated
                // in the request is written twice and reported twice.
                result.UpdatedLocationIds.Add(patch.LocationId);
            }

            foreach (JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch patch in request.Terminals)
            {
                Terminal terminal = await _terminalRepository.FindByIdAsync(patch.TerminalId)
                    ?? throw new Exception($"Terminal não encontrado ({patch.TerminalId})");

                terminal.IsJalmeRelPackagingPrintActive = patch.IsJalmeRelPackagingPrintActive;
                terminal.FreedotFolder = patch.FreedotFolder;
                await _terminalRepository.UpdateAsync(terminal);
                result.UpdatedTerminalIds.Add(patch.TerminalId);
            }

            if (transaction != null)
            {
                await transaction.CommitAsync();
            }
        }
        catch
        {
            if (transaction != null)
            {
                await transaction.RollbackAsync();
            }

            throw;
        }

        // Events follow the order of the lists: products first, then locations, then terminals.
        foreach (Guid productId in result.UpdatedProductIds)
        {
            await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<Product, Guid>(productId));
        }

        foreach (Guid locationId in result.UpdatedLocationIds)
        {
            await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<Location, Guid>(locationId));
        }

        foreach (Guid terminalId in result.UpdatedTerminalIds)
        {
            await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<Terminal, Guid>(terminalId));
        }

        return result;
    }
}
