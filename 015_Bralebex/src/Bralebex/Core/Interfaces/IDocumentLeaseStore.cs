/*
 * Lease contract keyed by document and terminal. Acquire, renew and force-acquire take a TimeSpan
 * ttl and return a DocumentLease, release returns a bool, and active leases can be listed.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IDocumentLeaseStore
{
	Task<List<DocumentLease>> GetActiveAsync();
	Task<DocumentLease> FindByDocumentIdAsync(Guid documentId);
	Task<DocumentLease> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
	Task<DocumentLease> RenewAsync(DocumentLease documentLease, TimeSpan ttl);
	Task<bool> ReleaseAsync(DocumentLease documentLease);
	Task<DocumentLease> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
}
