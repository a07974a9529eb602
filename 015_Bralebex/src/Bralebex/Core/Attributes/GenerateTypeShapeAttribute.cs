namespace Bralebex.Core.Attributes;

/// <summary>
/// Marks an entity that is sent over the hub. It only marks the type: the shape itself comes
/// from the PolyType provider generated for the project (see <c>MessagePackWitness</c>), which
/// covers every type the hub methods reach.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
public sealed class GenerateTypeShapeAttribute : Attribute
{
}
