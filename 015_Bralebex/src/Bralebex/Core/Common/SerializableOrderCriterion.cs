using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using PolyType;
using System.Linq.Expressions;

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

    /// <summary>
    /// Takes the property path (e.g. "Customer.Name") that the criterion's expression selects.
    /// </summary>
    public static SerializableOrderCriterion FromOrderCriterion<T>(OrderCriterion<T> orderCriterion)
    {
        Expression body = orderCriterion.Expression.Body;
        if (body is UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked } convert)
        {
            body = convert.Operand;
        }

        var names = new List<string>();
        while (body is MemberExpression member)
        {
            names.Insert(0, member.Member.Name);
            body = member.Expression!;
        }

        if (body is not ParameterExpression || names.Count == 0)
        {
            throw new ArgumentException($"The order expression {orderCriterion.Expression} does not select a property.", nameof(orderCriterion));
        }

        return new SerializableOrderCriterion
        {
            PropertyName = string.Join('.', names),
            Descending = orderCriterion.Direction == SortDirection.Descending,
        };
    }

    /// <summary>
    /// Builds the criterion back from the property path.
    /// </summary>
    public static OrderCriterion<T> ToOrderCriterion<T>(SerializableOrderCriterion serializableOrderCriterion)
    {
        var parameter = Expression.Parameter(typeof(T), "entity");
        Expression body = parameter;
        foreach (var name in serializableOrderCriterion.PropertyName.Split('.'))
        {
            body = Expression.PropertyOrField(body, name);
        }

        var lambda = Expression.Lambda<Func<T, object?>>(Expression.Convert(body, typeof(object)), parameter);
        return new OrderCriterion<T>(lambda, serializableOrderCriterion.Descending ? SortDirection.Descending : SortDirection.Ascending);
    }
}
