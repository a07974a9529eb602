/*
 * Persists handling units and answers read queries, mostly by forwarding them to the handling unit
 * repository. The origin-document map is built by querying the allocations table on the context
 * directly. Saving runs in two steps: _saveAsync copies navigation ids into foreign keys, clears
 * the navigations, then adds or updates inside a transaction. SaveAsync raises a created or
 * updated event only after _saveAsync returns. A transaction is opened only when the context has
 * none; otherwise the work joins the caller's.
 */
namespace Bralebex.Persistence.Services;

using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

public class DBHandlingUnitService : DBBaseEntityService<HandlingUnit>, IHandlingUnitService
{
    private readonly IHandlingUnitRepository _handlingUnitRepository;
    public DBHandlingUnitService(AppDbContext dbContext, IHandlingUnitRepository handlingUnitRepository, IEntityEventStore entityEventStore) : base(dbContext, handlingUnitRepository, entityEventStore)
    {
        _handlingUnitRepository = handlingUnitRepository;
    }

    /// <summary>
    /// Maps each requested handling unit that is the destination of at least one allocation to the
    /// DocumentId of its earliest allocation by CreatedAt. Units with no allocation are absent from
    /// the result. Example: unit A with allocations to document X (later) and document Y (earlier)
    /// yields A -&gt; Y.
    /// </summary>
    public async Task<Dictionary<Guid, Guid>> GetOriginDocumentMapAsync(List<Guid> handlingUnitIds)
    {
        // Rows are only read, so change tracking is skipped. Grouping by the destination id makes
        // every key unique, so ToDictionaryAsync never sees a duplicate.
        return await _dbContext.DocumentLineAllocations
            .AsNoTracking()
            .Where(d => d.DestinationHandlingUnitId.HasValue && handlingUnitIds.Contains(d.DestinationHandlingUnitId.Value))
            .GroupBy(d => d.DestinationHandlingUnitId!.Value)
            .Select(g => new
            {
                HandlingUnitId = g.Key,
                DocumentId = g
                    .OrderBy(d => d.CreatedAt)
                    .Select(d => d.DocumentId!.Value)
                    .First()
            })
            .ToDictionaryAsync(x => x.HandlingUnitId, x => x.DocumentId);
    }

    /// <inheritdoc />
    public async Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null)
    {
        // The label code is matched against HandlingUnitIdentifier.
        return await _handlingUnitRepository.FindByAsync(hu => hu.HandlingUnitIdentifier, labelCode, includes);
    }

    public async Task<List<HandlingUnit>> GetAllAsync(string? search = null, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _handlingUnitRepository.GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted = false)
    {
        return await _handlingUnitRepository.GetLastUpdatedAtAsync(filter, includeDeleted);
    }

    public async Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _handlingUnitRepository.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
    }

    public override async Task<Guid> SaveAsync(HandlingUnit handlingUnit)
    {
        // Read before saving. _saveAsync picks AddAsync or UpdateAsync by the same test, so the
        // raised event matches the operation performed.
        var isNew = !handlingUnit.Id.HasValue;
        Guid result;
        result = await _saveAsync(handlingUnit);

        if (isNew)
        {
            // Reached only if _saveAsync did not throw, so a failed save raises no event.
            await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnit, Guid>(result));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnit, Guid>(result));
        }

        return result;
    }

    private async Task<Guid> _saveAsync(HandlingUnit handlingUnit)
    {
        // Copies the id of each attached navigation into its foreign key. When a navigation is
        // null, the existing foreign key value is kept.
        if (handlingUnit.HandlingUnitType != null)
        {
            handlingUnit.HandlingUnitTypeId = handlingUnit.HandlingUnitType.Id;
        }

        if (handlingUnit.Series != null)
        {
            handlingUnit.SeriesId = handlingUnit.Series.Id;
        }

        if (handlingUnit.PackSpec != null)
        {
            handlingUnit.PackSpecId = handlingUnit.PackSpec.Id;
        }

        // Navigations are cleared so the repository call works with the foreign keys alone, and EF
        // Core does not treat the referenced objects as part of the graph being saved.
        handlingUnit.HandlingUnitType = null;
        handlingUnit.Series = null;
        handlingUnit.PackSpec = null;

        // When the caller already has a transaction, this stays null and commit or rollback is
        // left to the caller. Disposing a null in using is allowed.
        var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        using (transaction)
        {
            try
            {
                if (!handlingUnit.Id.HasValue)
                {
                    handlingUnit = await _handlingUnitRepository.AddAsync(handlingUnit);
                }
                else
                {
                    handlingUnit = await _handlingUnitRepository.UpdateAsync(handlingUnit);
                }

                if (transaction != null) await transaction.CommitAsync();
                // The id is taken from the entity the repository returned.
                return handlingUnit.Id!.Value;
            }
            catch
            {
                // Only a transaction opened here is rolled back. The bare throw keeps the original
                // exception and stack.
                if (transaction != null) await transaction.RollbackAsync();
                throw;
            }
        }
    }
}
