/*
 * Treats two entities as equal when their Id values compare equal, and hashes by Id.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Client.EqualityComparers;

public class EntityIdEqualityComparer<T> : IEqualityComparer<T> where T : BaseDbEntity
{
    public bool Equals(T? b1, T? b2) => b1?.Id == b2?.Id;
    public int GetHashCode(T entity) => entity?.Id?.GetHashCode() ?? 0;
}
