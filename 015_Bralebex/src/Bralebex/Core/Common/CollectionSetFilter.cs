namespace Bralebex.Core.Common;

/// <summary>
/// Conditions on a collection of values: any of, all of, none of, exactly, or empty.
/// A null member sets no condition.
/// </summary>
public class CollectionSetFilter<T>
{
    public T[]? AnyOf { get; set; }

    public T[]? AllOf { get; set; }

    public T[]? NoneOf { get; set; }

    public T[]? Exactly { get; set; }

    public bool? IsEmpty { get; set; }
}
