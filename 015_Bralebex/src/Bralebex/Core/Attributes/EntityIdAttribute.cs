namespace Bralebex.Core.Entities;

/// <summary>
/// Names a type or one of its members for display, with its position among the others
/// (0 for the type itself).
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false)]
public sealed class EntityIdAttribute : Attribute
{
    public EntityIdAttribute(int order)
    {
        Order = order;
    }

    public int Order { get; }

    public string? Label { get; set; }
}
