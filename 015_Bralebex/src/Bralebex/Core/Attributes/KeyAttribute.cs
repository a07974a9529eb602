namespace Bralebex.Core.Mappings;

/// <summary>
/// Names the key property of a DAO table and the kind of index it is stored with.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class KeyAttribute : Attribute
{
    public KeyAttribute(string propertyName)
    {
        PropertyName = propertyName;
    }

    public string PropertyName { get; }

    public KeyType Type { get; set; }
}

/// <summary>
/// How a table's key is indexed.
/// </summary>
public enum KeyType
{
    Clustered,
    NonClustered,
}
