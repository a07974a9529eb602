/*
 * DocumentLineAllocation rows are read and written only through the base contract.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IDocumentLineAllocationRepository : IBaseEntityRepository<DocumentLineAllocation>
{
}
