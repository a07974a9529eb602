/*
 * Base record holding a changed entity's id and change kind; TEntity only tags the entity type.
 */
using System;
using Bralebex.Core.Entities;
using Bralebex.Events.Models;

namespace Bralebex.Events.Events;

/// <summary>
/// Base event for entity lifecycle changes (Create/Update/Delete).
/// </summary>
public abstract record EntityChangedEvent<TEntity, TId> where TEntity : BaseEntity
{
    public TId EntityId { get; init; }
    public EntityEventType EventType { get; init; }

    protected EntityChangedEvent(TId entityId, EntityEventType eventType)
    {
        // Null ids throw; value-type ids are never null, so they always pass.
        EntityId = entityId ?? throw new ArgumentNullException(nameof(entityId));
        EventType = eventType;
    }
}
