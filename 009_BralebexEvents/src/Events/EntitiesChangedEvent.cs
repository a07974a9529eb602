using System.Collections.Generic;
using Bralebex.Core.Entities;

namespace Bralebex.Events.Events;

/// <summary>
/// One event for a batch of changes to entities of one type (e.g. a SaveMany).
/// </summary>
public record EntitiesChangedEvent<TEntity, TId> where TEntity : BaseEntity
{
    public IReadOnlyList<TId> CreatedIds { get; init; }
    public IReadOnlyList<TId> UpdatedIds { get; init; }
    public IReadOnlyList<TId> DeletedIds { get; init; }

    public EntitiesChangedEvent(IReadOnlyList<TId> createdIds, IReadOnlyList<TId> updatedIds, IReadOnlyList<TId>? deletedIds = null)
    {
        CreatedIds = createdIds;
        UpdatedIds = updatedIds;
        DeletedIds = deletedIds ?? [];
    }
}
