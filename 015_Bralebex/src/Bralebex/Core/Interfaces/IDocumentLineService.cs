/*
 * Reads document lines, either all of them or by document id, and adds or updates single lines,
 * each call returning a Guid.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IDocumentLineService
{
	Task<List<DocumentLine>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
	Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[] includes = null);

	Task<Guid> AddAsync(DocumentLine documentLine);
	Task<Guid> UpdateAsync(DocumentLine documentLine);
}
