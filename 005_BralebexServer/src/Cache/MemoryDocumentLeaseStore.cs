using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Server.Cache;

/// <summary>
/// Document leases held in memory, one per document. A lease counts until its ExpiresAt; an
/// expired lease is treated as absent. Each acquisition gets a new SessionId, and only the lease
/// with the same SessionId can be renewed or released.
/// </summary>
public class MemoryDocumentLeaseStore : IDocumentLeaseStore
{
    /// <summary>
    /// One lock guards the dictionary. Every method does its work under it and returns a completed
    /// task.
    /// </summary>
    private readonly object _lock = new();
    private readonly Dictionary<Guid, DocumentLease> _leases = [];

    public Task<List<DocumentLease>> GetActiveAsync()
    {
        lock (_lock)
        {
            var now = DateTimeOffset.UtcNow;
            // Expired leases stay in the dictionary until they are overwritten or released, and
            // are filtered out here.
            return Task.FromResult(_leases.Values.Where(lease => lease.ExpiresAt > now).ToList());
        }
    }

    public Task<DocumentLease> FindByDocumentIdAsync(Guid documentId)
    {
        lock (_lock)
        {
            // Gives null when no lease is active.
            return Task.FromResult(FindActive(documentId)!);
        }
    }

    public Task<DocumentLease> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        lock (_lock)
        {
            // Any active lease blocks the acquisition, even one held by the same terminal. The
            // caller gets null.
            if (FindActive(documentId) != null)
                return Task.FromResult<DocumentLease>(null!);

            return Task.FromResult(Store(documentId, terminalId, Guid.NewGuid().ToString("N"), ttl));
        }
    }

    public Task<DocumentLease> RenewAsync(DocumentLease documentLease, TimeSpan ttl)
    {
        lock (_lock)
        {
            var current = FindActive(documentLease.DocumentId);
            if (current == null || current.SessionId != documentLease.SessionId)
                return Task.FromResult<DocumentLease>(null!);

            // Keeps the session and counts the new expiry from now: a ttl of 30 s gives now + 30
            // s, not the old expiry + 30 s.
            return Task.FromResult(Store(current.DocumentId, current.TerminalId, current.SessionId, ttl));
        }
    }

    public Task<bool> ReleaseAsync(DocumentLease documentLease)
    {
        lock (_lock)
        {
            // An expired lease can still be released by its own session.
            if (!_leases.TryGetValue(documentLease.DocumentId, out var current) || current.SessionId != documentLease.SessionId)
                return Task.FromResult(false);

            _leases.Remove(documentLease.DocumentId);
            return Task.FromResult(true);
        }
    }

    public Task<DocumentLease> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        lock (_lock)
        {
            // Overwrites any lease, active or not. The old holder's SessionId then no longer
            // matches, so its renew and release fail.
            return Task.FromResult(Store(documentId, terminalId, Guid.NewGuid().ToString("N"), ttl));
        }
    }

    private DocumentLease? FindActive(Guid documentId)
    {
        // ExpiresAt must be strictly later than now. A lease expiring exactly now already counts
        // as expired.
        return _leases.TryGetValue(documentId, out var lease) && lease.ExpiresAt > DateTimeOffset.UtcNow ? lease : null;
    }

    private DocumentLease Store(Guid documentId, Guid terminalId, string sessionId, TimeSpan ttl)
    {
        var lease = new DocumentLease
        {
            DocumentId = documentId,
            SessionId = sessionId,
            TerminalId = terminalId,
            ExpiresAt = DateTimeOffset.UtcNow.Add(ttl),
        };
        _leases[documentId] = lease;
        return lease;
    }
}
