using Bralebex.Core.Entities;

namespace Bralebex.Events.Events;

/// <summary>
/// Base event for document lease changes; it carries the whole lease.
/// </summary>
public abstract record DocumentLeaseChangedEvent
{
    public DocumentLease DocumentLease { get; init; }

    protected DocumentLeaseChangedEvent(DocumentLease documentLease)
    {
        DocumentLease = documentLease;
    }
}
