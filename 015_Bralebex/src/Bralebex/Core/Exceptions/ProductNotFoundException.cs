/*
 * An exception type adding no state; each constructor forwards its arguments unchanged to
 * Exception.
 */
namespace Bralebex.Core.Exceptions;

public class ProductNotFoundException : Exception
{
    public ProductNotFoundException() { }
    public ProductNotFoundException(string message) : base(message) { }

    public ProductNotFoundException(string message, Exception innerException) : base(message, innerException) { }
}
