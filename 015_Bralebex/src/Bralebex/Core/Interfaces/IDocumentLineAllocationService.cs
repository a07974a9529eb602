/*
 * Lists the DocumentLineAllocation records of one document line, looked up by its id.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IDocumentLineAllocationService
{
	Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId, string[] includes = null);
}
