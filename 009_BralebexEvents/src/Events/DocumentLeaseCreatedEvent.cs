/*
 * Concrete lease-change record that adds nothing; its constructor hands the lease to the base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Events.Events;

public record DocumentLeaseCreatedEvent : DocumentLeaseChangedEvent
{
    public DocumentLeaseCreatedEvent(DocumentLease documentLease)
        : base(documentLease)
    {
    }
}
