/*
 * Implements IDocumentSynchronizer by forwarding each document sync request to the injected
 * DBSyncManager and returning its success flag.
 */
using Bralebex.BarnEntry.Managers;
using Bralebex.Client.Interfaces;

namespace Bralebex.BarnEntry.Services;

public class DocumentSynchronizer(DBSyncManager dbSyncManager) : IDocumentSynchronizer
{
    public async Task<bool> TrySyncDocument(Guid documentId)
    {
        return await dbSyncManager.TrySyncDocument(documentId);
    }
}
