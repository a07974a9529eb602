using System.Reflection;

namespace Bralebex.Core.Mappings;

/// <summary>
/// Copies an entity into its DAO type (the entity's subclass that carries the table attributes).
/// </summary>
public static class DaoMappingExtensions
{
    /// <summary>
    /// Creates a <typeparamref name="TDao"/> holding the values of every readable and writable
    /// property of <paramref name="source"/>. A property that the DAO redeclares (such as its key)
    /// gets the value of the entity's property of the same name.
    /// </summary>
    public static TDao ToDaos<TSource, TDao>(this TSource source)
        where TSource : class
        where TDao : TSource, new()
    {
        ArgumentNullException.ThrowIfNull(source);

        var dao = new TDao();
        var sourceProperties = typeof(TSource).GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
            .ToList();

        foreach (var property in sourceProperties.Where(p => p.CanWrite))
        {
            property.SetValue(dao, property.GetValue(source));
        }

        foreach (var daoProperty in typeof(TDao).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                     .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
        {
            var sourceProperty = sourceProperties.FirstOrDefault(p => p.Name == daoProperty.Name
                && daoProperty.PropertyType.IsAssignableFrom(p.PropertyType));
            if (sourceProperty is not null)
            {
                daoProperty.SetValue(dao, sourceProperty.GetValue(source));
            }
        }

        return dao;
    }
}
