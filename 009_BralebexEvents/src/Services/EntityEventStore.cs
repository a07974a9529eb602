/*
 * Keeps a lock-guarded list of handler registrations and dispatches each raised event
 * synchronously to every registration whose type the event is an instance of. Raise lets a handler
 * exception escape and skips the remaining handlers, while RaiseBestEffort logs each failure and
 * goes on. Both return an already completed task. Registering returns the registration itself as
 * an IDisposable whose Dispose takes it out of the list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Events.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Events.Services;

/// <summary>
/// In-process <see cref="IEntityEventStore"/>. A handler registered for a type receives every
/// raised event of that type or of a type derived from it (a handler for
/// EntityChangedEvent&lt;T, TId&gt; receives the created, updated and deleted events of T).
/// </summary>
public class EntityEventStore : IEntityEventStore
{
    private readonly ILogger<EntityEventStore> _logger;
    private readonly object _lock = new();
    /// <summary>
    /// Touched only under _lock; dispatch copies the matches first, so handlers run outside the
    /// lock and may register or dispose during a raise.
    /// </summary>
    private readonly List<Registration> _registrations = [];

    public EntityEventStore(ILogger<EntityEventStore> logger)
    {
        _logger = logger;
    }

    public Task Raise<TEvent>(TEvent eventItem)
    {
        // A throwing handler makes Raise throw synchronously, before any task is returned, and
        // later handlers are not called.
        foreach (var registration in GetRegistrations(eventItem))
            registration.Invoke(eventItem!);

        return Task.CompletedTask;
    }

    public Task RaiseBestEffort<TEvent>(TEvent eventItem)
    {
        foreach (var registration in GetRegistrations(eventItem))
        {
            try
            {
                registration.Invoke(eventItem!);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Handler for {EventType} failed", eventItem!.GetType().Name);
            }
        }

        return Task.CompletedTask;
    }

    public IDisposable RegisterHandler<TEvent>(Action<TEvent> handler)
    {
        // The cast cannot fail, because only events that are instances of typeof(TEvent) are
        // matched to this registration.
        var registration = new Registration(this, typeof(TEvent), evt => handler((TEvent)evt));
        lock (_lock)
            _registrations.Add(registration);
        return registration;
    }

    private List<Registration> GetRegistrations<TEvent>(TEvent eventItem)
    {
        var result = new List<Registration>();
        // A null event matches no handler, so raising null does nothing.
        if (eventItem is null)
            return result;

        lock (_lock)
        {
            foreach (var registration in _registrations)
            {
                // IsInstanceOfType lets a registration for a base type or interface match derived
                // events.
                if (registration.EventType.IsInstanceOfType(eventItem))
                    result.Add(registration);
            }
        }

        return result;
    }

    private void Remove(Registration registration)
    {
        // Registrations compare by reference, so a second Dispose finds nothing and changes
        // nothing.
        lock (_lock)
            _registrations.Remove(registration);
    }

    private sealed class Registration(EntityEventStore store, Type eventType, Action<object> invoke) : IDisposable
    {
        public Type EventType { get; } = eventType;

        public void Invoke(object eventItem) => invoke(eventItem);

        public void Dispose() => store.Remove(this);
    }
}
