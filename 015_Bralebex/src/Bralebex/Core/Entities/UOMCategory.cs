using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Core.Entities;

/// <summary>
/// Groups units of measure that are convertible to one another.
/// </summary>
public class UOMCategory : ObservableObject
{
    /// <summary>
    /// Unique identifier for this category.
    /// </summary>
    public Guid? Id { get; set; }

    /// <summary>
    /// Human readable name, e.g. "Weight", "Volume", "Length".
    /// </summary>
    public string? Name { get; set; }
}
