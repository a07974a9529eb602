/*
 * Unit tests of EntityEventStore dispatch. Raise passes an event to the handlers registered for
 * its own type or for a base type. Disposing the object that RegisterHandler returns removes the
 * handler. Raise lets a handler's exception out, while RaiseBestEffort does not.
 */
using Bralebex.Core.Entities;
using Bralebex.Events.Events;
using Bralebex.Events.Models;
using Bralebex.Events.Services;
using Microsoft.Extensions.Logging.Abstractions;

namespace Bralebex.Tests;

public class EntityEventStoreTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test starts with a store that has
    /// no handlers.
    /// </summary>
    private readonly EntityEventStore _store = new(NullLogger<EntityEventStore>.Instance);

    [Fact]
    public async Task Raise_DeliversToHandlersOfTheEventOrItsBaseType()
    {
        var id = Guid.NewGuid();
        var documentEvents = new List<EntityChangedEvent<Document, Guid>>();
        var customerEvents = new List<EntityChangedEvent<Customer, Guid>>();
        // This handler is registered for the base event type; the created event raised below
        // reaches it through that base type.
        _store.RegisterHandler<EntityChangedEvent<Document, Guid>>(documentEvents.Add);
        _store.RegisterHandler<EntityChangedEvent<Customer, Guid>>(customerEvents.Add);

        await _store.Raise(new EntityCreatedEvent<Document, Guid>(id));

        var received = Assert.Single(documentEvents);
        Assert.Equal(id, received.EntityId);
        Assert.Equal(EntityEventType.Created, received.EventType);
        Assert.Empty(customerEvents);
    }

    [Fact]
    public async Task DisposedRegistration_NoLongerReceives()
    {
        var count = 0;
        var registration = _store.RegisterHandler<DocumentLeaseChangedEvent>(_ => count++);
        var lease = new DocumentLease { DocumentId = Guid.NewGuid(), SessionId = "s1", TerminalId = Guid.NewGuid(), ExpiresAt = DateTimeOffset.UtcNow };

        await _store.Raise(new DocumentLeaseCreatedEvent(lease));
        registration.Dispose();
        await _store.Raise(new DocumentLeaseDeletedEvent(lease));

        // The count is one: the created event raised before Dispose is counted, and the deleted
        // event raised after it is not.
        Assert.Equal(1, count);
    }

    [Fact]
    public async Task Raise_SurfacesHandlerException_RaiseBestEffort_DoesNot()
    {
        var reached = 0;
        _store.RegisterHandler<EntitiesChangedEvent<Terminal, Guid>>(_ => throw new InvalidOperationException("handler failed"));
        _store.RegisterHandler<EntitiesChangedEvent<Terminal, Guid>>(_ => reached++);
        var evt = new EntitiesChangedEvent<Terminal, Guid>([Guid.NewGuid()], []);

        await Assert.ThrowsAsync<InvalidOperationException>(() => _store.Raise(evt));
        // In the call above, Raise stopped at the throwing handler, since otherwise reached would
        // end at 2. This call runs past that handler and adds the only increment.
        await _store.RaiseBestEffort(evt);

        // Best effort goes on to the next handler after the failing one.
        Assert.Equal(1, reached);
    }
}
