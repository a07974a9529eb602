/*
 * A distinct exception type with no added state, letting callers catch this case apart from
 * others.
 */
namespace Bralebex.Core.Exceptions;

public class EggGraderNotFoundException : Exception
{
    public EggGraderNotFoundException() { }
    public EggGraderNotFoundException(string message) : base(message) { }
    public EggGraderNotFoundException(string message, Exception innerException) : base(message, innerException) { }
}
