namespace Bralebex.Core.Entities;

/// <summary>
/// Root of every entity. Entity events (Bralebex.Events) and generic import code constrain on it;
/// the stored fields live in <see cref="BaseDbEntity"/>, which derives from it.
/// </summary>
public abstract class BaseEntity
{
}
