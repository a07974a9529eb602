/*
 * A separate exception type with no added members; constructors forward message and cause to
 * Exception.
 */
namespace Bralebex.Core.Exceptions;

public class ProductionRunNotFoundException : Exception
{
    public ProductionRunNotFoundException() { }
    public ProductionRunNotFoundException(string message) : base(message) { }
    public ProductionRunNotFoundException(string message, Exception innerException) : base(message, innerException) { }
}
