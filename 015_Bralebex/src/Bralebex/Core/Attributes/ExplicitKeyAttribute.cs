namespace Bralebex.Core.Entities;

/// <summary>
/// Marks a key whose value the application assigns itself rather than the database generating it.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
public sealed class ExplicitKeyAttribute : Attribute
{
}
