using System.Linq.Expressions;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Common;

/// <summary>
/// Orders a query of <typeparamref name="T"/> by the value the expression selects.
/// </summary>
public class OrderCriterion<T>
{
    public OrderCriterion(Expression<Func<T, object?>> expression, SortDirection direction = SortDirection.Ascending)
    {
        Expression = expression;
        Direction = direction;
    }

    public Expression<Func<T, object?>> Expression { get; }

    public SortDirection Direction { get; }
}
