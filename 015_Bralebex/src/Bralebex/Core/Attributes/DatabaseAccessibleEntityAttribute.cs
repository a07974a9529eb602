namespace Bralebex.Core.Entities;

/// <summary>
/// Marks a type whose values are kept in the database as a catalogue that queries can read.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = false)]
public sealed class DatabaseAccessibleEntityAttribute : Attribute
{
}
