using Bralebex.Core.Entities;
using Bralebex.Events.Models;

namespace Bralebex.Events.Events;

public record EntityCreatedEvent<TEntity, TId> : EntityChangedEvent<TEntity, TId>
    where TEntity : BaseEntity
{
    /// <summary>
    /// A create event always carries EventType.Created; only the id is supplied.
    /// </summary>
    public EntityCreatedEvent(TId entityId)
        : base(entityId, EntityEventType.Created)
    {
    }
}
