/*
 * Contract that syncs one document by id and reports success as a boolean.
 */
namespace Bralebex.Client.Interfaces;

public interface IDocumentSynchronizer
{
    Task<bool> TrySyncDocument(Guid documentId);
}
