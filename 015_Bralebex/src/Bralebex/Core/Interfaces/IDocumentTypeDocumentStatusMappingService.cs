/*
 * Reads the mappings that pair document types with document statuses: by id, all of them, by
 * document type id, or those updated since a given DateTime. Both list queries have an
 * includeDeleted flag that defaults to false.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IDocumentTypeDocumentStatusMappingService
{
	Task<DocumentTypeDocumentStatusMapping> FindByIdAsync(Guid id, string[] includes = null);
	Task<List<DocumentTypeDocumentStatusMapping>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
	Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[] includes = null);

	Task<List<DocumentTypeDocumentStatusMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
}
