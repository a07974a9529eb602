/*
 * A separate exception type carrying only the base message and inner exception, so handlers can
 * target it.
 */
namespace Bralebex.Core.Exceptions;

public class ProductionOrderNotFoundException : Exception
{
    public ProductionOrderNotFoundException() { }
    public ProductionOrderNotFoundException(string message) : base(message) { }
    public ProductionOrderNotFoundException(string message, Exception innerException) : base(message, innerException) { }
}
