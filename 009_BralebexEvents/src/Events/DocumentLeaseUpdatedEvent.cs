/*
 * Concrete lease-change record; the constructor only passes the lease on to the base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Events.Events;

public record DocumentLeaseUpdatedEvent : DocumentLeaseChangedEvent
{
    public DocumentLeaseUpdatedEvent(DocumentLease documentLease)
        : base(documentLease)
    {
    }
}
