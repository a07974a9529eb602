using System;
using System.Threading.Tasks;

namespace Bralebex.Events.Interfaces;

/// <summary>
/// Pub/sub for cross-service notifications (entity changes, etc.).
/// </summary>
public interface IEntityEventStore
{
    /// <summary>
    /// Raises an event, surfacing handler exceptions to the caller.
    /// Use when delivery failure should halt the calling logic.
    /// </summary>
    Task Raise<TEvent>(TEvent eventItem);

    /// <summary>
    /// Raises an event with best-effort delivery: handler exceptions are caught
    /// and logged, but do not propagate. Use for side-effect-only handlers where
    /// a single subscriber's failure should not block the calling logic.
    /// </summary>
    Task RaiseBestEffort<TEvent>(TEvent eventItem);

    /// <summary>
    /// Registers a typed event handler. Returns an IDisposable that, when disposed,
    /// unregisters the handler — useful for scoped/short-lived subscriptions.
    /// </summary>
    IDisposable RegisterHandler<TEvent>(Action<TEvent> handler);
}
