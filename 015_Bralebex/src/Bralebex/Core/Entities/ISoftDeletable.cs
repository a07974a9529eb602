namespace Bralebex.Core.Entities;

/// <summary>
/// An entity that is marked deleted instead of being removed.
/// </summary>
public interface ISoftDeletable
{
    bool IsDeleted { get; set; }
}
