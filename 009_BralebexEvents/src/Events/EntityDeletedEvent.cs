/*
 * Delete notification that fixes the event type to Deleted; the base constructor rejects null ids.
 */
using Bralebex.Core.Entities;
using Bralebex.Events.Models;

namespace Bralebex.Events.Events;

public record EntityDeletedEvent<TEntity, TId> : EntityChangedEvent<TEntity, TId>
    where TEntity : BaseEntity
{
    public EntityDeletedEvent(TId entityId)
        : base(entityId, EntityEventType.Deleted)
    {
    }
}
