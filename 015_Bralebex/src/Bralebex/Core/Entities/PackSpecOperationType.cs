using System;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents the relationship between a pack spec and an operation type,
/// indicating that the pack spec can be used with the specified operation type.
/// </summary>
[GenerateShape]
public partial class PackSpecOperationType
{
    /// <summary>
    /// Foreign key to the parent pack spec.
    /// </summary>
    public Guid PackSpecId { get; set; }

    /// <summary>
    /// Foreign key to the operation type.
    /// </summary>
    public Guid OperationTypeId { get; set; }

    // --- Navigation properties ---

    /// <summary>
    /// Navigation property to the parent pack spec.
    /// </summary>
    public PackSpec? PackSpec { get; set; }

    /// <summary>
    /// Navigation property to the operation type.
    /// </summary>
    public OperationType? OperationType { get; set; }
}
