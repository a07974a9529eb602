/*
 * Concrete lease-change record with no own state; the lease goes to the base record.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Events.Events;

public record DocumentLeaseDeletedEvent : DocumentLeaseChangedEvent
{
    public DocumentLeaseDeletedEvent(DocumentLease documentLease)
        : base(documentLease)
    {
    }
}
