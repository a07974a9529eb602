/*
 * Lists document types, either by optional search and DocumentTypeFilter or as those updated since
 * a DateTime, each with an includeDeleted flag that defaults to false.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Core.Interfaces;

public interface IDocumentTypeService
{
	Task<List<DocumentType>> GetAllAsync(string search = null, DocumentTypeFilter filter = null, string[] includes = null, bool includeDeleted = false);
	Task<List<DocumentType>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
}
