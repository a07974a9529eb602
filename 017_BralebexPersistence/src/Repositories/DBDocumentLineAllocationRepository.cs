/*
 * Stores DocumentLineAllocation entities through the generic base repository unchanged, adding
 * only an empty search-field list.
 */
using System;
using Bralebex.Persistence.Repositories;
using Bralebex.Persistence.Interfaces;

using Bralebex.Persistence.EFCore.DbContexts;

using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Repositories;

public class DBDocumentLineAllocationRepository : DBBaseEntityRepository<DocumentLineAllocation>, IDocumentLineAllocationRepository
{
    protected sealed override System.Linq.Expressions.Expression<Func<DocumentLineAllocation, object>>[] SearchFields { get; init; }

    public DBDocumentLineAllocationRepository(AppDbContext dbContext)
            : base(dbContext)
    {
        // The empty array gives the base repository no fields for text search.
        SearchFields = [];
    }
}
