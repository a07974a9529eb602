/*
 * Extends the generic mapping service with one query, which returns every mapping of one document
 * type through the repository's GetByAsync on DocumentTypeId.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// The statuses allowed for each document type.
/// </summary>
public class DBDocumentTypeDocumentStatusMappingService : DBBaseEntityService<DocumentTypeDocumentStatusMapping>, IDocumentTypeDocumentStatusMappingService
{
    /// <summary>
    /// This is the same repository object handed to the base class, kept under its mapping-specific
    /// type so GetByAsync can be called on it.
    /// </summary>
    private readonly IDocumentTypeDocumentStatusMappingRepository _mappingRepository;

    public DBDocumentTypeDocumentStatusMappingService(AppDbContext dbContext, IDocumentTypeDocumentStatusMappingRepository mappingRepository, IEntityEventStore entityEventStore)
        : base(dbContext, mappingRepository, entityEventStore)
    {
        _mappingRepository = mappingRepository;
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null)
    {
        // Matches rows whose DocumentTypeId equals the given id; includes name the related data to
        // load and are passed on as given.
        return await _mappingRepository.GetByAsync(x => x.DocumentTypeId, documentTypeId, includes);
    }
}
