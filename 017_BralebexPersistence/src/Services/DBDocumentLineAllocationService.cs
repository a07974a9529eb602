/*
 * Exposes document line allocations through the shared entity service base and adds one lookup
 * that returns the allocations belonging to a given document line.
 */
namespace Bralebex.Persistence.Services;

using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

public class DBDocumentLineAllocationService : DBBaseEntityService<DocumentLineAllocation>, IDocumentLineAllocationService
{
    /// <summary>
    /// Kept as the specific repository interface, besides being handed to the base, so the
    /// allocation-specific query below can call it.
    /// </summary>
    private readonly IDocumentLineAllocationRepository _documentLineAllocationRepository;
    public DBDocumentLineAllocationService(AppDbContext dbContext, IDocumentLineAllocationRepository documentLineAllocationRepository, IEntityEventStore entityEventStore) : base(dbContext, documentLineAllocationRepository, entityEventStore) {
        _documentLineAllocationRepository = documentLineAllocationRepository;
    }

    public async Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null)
    {
        // Passes a key selector and the id to the repository's GetByAsync, and passes includes
        // through unchanged, null included.
        return await _documentLineAllocationRepository.GetByAsync(dla => dla.DocumentLineId, documentLineId, includes);
    }
}
