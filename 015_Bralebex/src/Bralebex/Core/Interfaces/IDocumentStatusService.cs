/*
 * Looks up a DocumentStatus by its string code or lists all statuses, with an includeDeleted flag.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IDocumentStatusService
{
	Task<DocumentStatus> FindByCodeAsync(string code, string[] includes = null);
	Task<List<DocumentStatus>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
