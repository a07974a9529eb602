/*
 * A distinct exception type with no extra state; its constructors pass message and inner exception
 * straight to Exception.
 */
namespace Bralebex.Core.Exceptions;

public class ProductionBatchDocumentNotFoundException : Exception
{
    public ProductionBatchDocumentNotFoundException() { }
    public ProductionBatchDocumentNotFoundException(string message) : base(message) { }
    public ProductionBatchDocumentNotFoundException(string message, Exception innerException) : base(message, innerException) { }
}
