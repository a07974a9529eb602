using PolyType;

namespace Bralebex.Core.Filters;

/// <summary>
/// Represents search filters for documents.
/// </summary>
[GenerateShape]
public partial class DocumentFilter : IFilter
{
    /// <summary>
    /// Gets or sets an optional lower date bound for filtering.
    /// </summary>
    public DateTime? DateFrom { get; set; }

    /// <summary>
    /// Gets or sets an optional upper date bound for filtering.
    /// </summary>
    public DateTime? DateTo { get; set; }
}
