using System.Linq.Expressions;
using System.Reflection;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.ImportExport;

/// <summary>
/// Describes a sheet for one entity type: columns, how to load all rows, how to match a row to a
/// stored record, and how to save a batch.
/// </summary>
public abstract class MappingConfiguration<T>
{
    public abstract string SheetLabel { get; }
    public required List<MappingItem<T>> Mappings { get; init; }

    public List<MappingItem<T>> GetRequiredMappings() =>
        Mappings.Where(m => m.IsRequired).ToList();

    public abstract Task<List<T>> GetAll();

    /// <summary>
    /// Finds the mapping whose export selector reads the same property name as the given selector,
    /// for example p =&gt; p.Code finding the "Codigo" item.
    /// </summary>
    public MappingItem<T>? FindMappingByProperty<P>(Expression<Func<T, P>> propertySelector)
    {
        MemberExpression? memberExpression = propertySelector.Body as MemberExpression;

        // For value types, the selector body is wrapped in Convert(Property)
        if (memberExpression == null && propertySelector.Body is UnaryExpression unary)
        {
            // Value-type properties such as IsActive are boxed to object inside ExportSelector, so
            // the member sits under a Convert node.
            memberExpression = unary.Operand as MemberExpression;
        }

        if (memberExpression == null)
        {
            throw new ArgumentException("The selector must be a member access lambda expression, such as 'x => x.Property'.", nameof(propertySelector));
        }

        MemberInfo memberInfo = memberExpression.Member;
        if (memberInfo is not PropertyInfo propertyInfo)
            throw new ArgumentException("The selector must access a property.", nameof(propertySelector));

        // Comparison is by name only, so a mapping with a computed selector such as c => c.A + c.B
        // never matches and is skipped.
        return Mappings.FirstOrDefault(item =>
        {
            MemberExpression? itemMemberExpression = item.ExportSelector.Body as MemberExpression;
            if (itemMemberExpression == null && item.ExportSelector.Body is UnaryExpression itemUnary)
            {
                itemMemberExpression = itemUnary.Operand as MemberExpression;
            }

            // Returns the first match; when two items read the same property, later ones are
            // ignored.
            return itemMemberExpression?.Member.Name == propertyInfo.Name;
        });
    }

    public abstract Task<T?> Find(IDictionary<string, string> rowData);
    public abstract Task<SaveManyResult> Save(List<T> items);
}

/// <summary>
/// Represents a mapping for exporting an Entity of type T to Excel.
/// Maps a property from the entity to an Excel column header.
/// </summary>
public class MappingItem<T>
{
    /// <summary>
    /// The exported column header (row 1).
    /// </summary>
    public required string ColumnHeader { get; set; }

    /// <summary>
    /// Property of the entity that is being exported (used when exporting).
    /// </summary>
    public required Expression<Func<T, object>> ExportSelector { get; set; }

    /// <summary>
    /// Optional function to set the entity property when importing.
    /// If *not* set, default is to use the property in ExportSelector.
    /// </summary>
    public Func<T, string, Task>? PropertySetter { get; set; }

    /// <summary>
    /// If true, an exception will be thrown if the column is missing in the Excel file.
    /// </summary>
    public bool IsRequired { get; set; }

    /// <summary>
    /// Optional default value to use for the property if the Excel column is missing.
    /// </summary>
    public object? DefaultValue { get; set; }
}
