/*
 * A distinct exception type; the parameterless constructor leaves the default base message, the
 * others forward theirs to Exception.
 */
namespace Bralebex.Core.Exceptions;

public class ProductionRunProductNotFoundException : Exception
{
    public ProductionRunProductNotFoundException() { }
    public ProductionRunProductNotFoundException(string message) : base(message) { }
    public ProductionRunProductNotFoundException(string message, Exception innerException) : base(message, innerException) { }
}
