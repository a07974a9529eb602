using Bralebex.Core.Interfaces;
using PolyType;

namespace Bralebex.Core.Common;

/// <summary>
/// Serializable representation of order criteria for use in AOT-compatible messages.
/// Used where runtime reflection (Type and DynamicExpression) is not available.
/// PolyType-powered serialization and property accessors for safe network transport.
/// </summary>
[GenerateShape]
public partial class SerializableOrderCriterion
{
    /// <summary>
    /// The name of the property to order by (e.g., "ModifyDate", "CommonDate").
    /// </summary>
    public required string PropertyName { get; set; }

    /// <summary>
    /// Indicates whether to use descending sort order (true) or ascending (false).
    /// </summary>
    public bool Descending { get; set; }
}
