/*
 * Document synchronizer that does no work and reports every sync, for any document id, as
 * successful.
 */
using Bralebex.Client.Interfaces;

namespace Bralebex.Backoffice.Services
{
    public class DummyDocumentSynchronizer :IDocumentSynchronizer
    {
      
        public async Task<bool> TrySyncDocument(Guid documentId)
        {
            return await Task.FromResult(true);
        }
        
    }
}
