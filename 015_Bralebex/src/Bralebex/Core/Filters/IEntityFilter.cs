namespace Bralebex.Core.Filters;

/// <summary>
/// Marks a class as search criteria for an entity service or repository.
/// </summary>
public interface IEntityFilter
{
}
