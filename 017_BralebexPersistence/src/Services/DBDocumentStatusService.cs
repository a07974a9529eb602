/*
 * Extends the generic DocumentStatus service with one lookup, which passes the Code selector, the
 * wanted code and any includes to the repository's FindByAsync.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Document statuses, listed or looked up by their code.
/// </summary>
public class DBDocumentStatusService : DBBaseEntityService<DocumentStatus>, IDocumentStatusService
{
    /// <summary>
    /// This is the same repository object given to the base class, kept here under its
    /// status-specific type.
    /// </summary>
    private readonly IDocumentStatusRepository _documentStatusRepository;

    public DBDocumentStatusService(AppDbContext dbContext, IDocumentStatusRepository documentStatusRepository, IEntityEventStore entityEventStore)
        : base(dbContext, documentStatusRepository, entityEventStore)
    {
        _documentStatusRepository = documentStatusRepository;
    }

    public async Task<DocumentStatus?> FindByCodeAsync(string code, string[]? includes = null)
    {
        // Null when no status has this code; includes are passed on unchanged.
        return await _documentStatusRepository.FindByAsync(x => x.Code, code, includes);
    }
}
