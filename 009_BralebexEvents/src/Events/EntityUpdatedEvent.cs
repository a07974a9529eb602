/*
 * Update notification that fixes the event type to Updated; the base constructor rejects null ids.
 */
using Bralebex.Core.Entities;
using Bralebex.Events.Models;

namespace Bralebex.Events.Events;

public record EntityUpdatedEvent<TEntity, TId> : EntityChangedEvent<TEntity, TId>
    where TEntity : BaseEntity
{
    public EntityUpdatedEvent(TId entityId)
        : base(entityId, EntityEventType.Updated)
    {
    }
}
