/*
 * A catchable exception type of its own; it holds no data beyond the message and inner exception.
 */
namespace Bralebex.Core.Exceptions;

public class ProductionBatchNotFoundException : Exception
{
    public ProductionBatchNotFoundException() { }
    public ProductionBatchNotFoundException(string message) : base(message) { }
    public ProductionBatchNotFoundException(string message, Exception innerException) : base(message, innerException) { }
}
