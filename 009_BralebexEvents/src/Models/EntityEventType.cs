namespace Bralebex.Events.Models;

/// <summary>
/// The kind of change that occurred on an entity.
/// </summary>
public enum EntityEventType
{
    /// <summary>
    /// The implicit values 0, 1 and 2 follow declaration order, so reordering changes stored
    /// numbers.
    /// </summary>
    Created,
    Updated,
    Deleted
}
