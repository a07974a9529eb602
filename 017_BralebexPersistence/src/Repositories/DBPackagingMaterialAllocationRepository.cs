/*
 * Gives packaging material allocations the shared base repository behaviour with no search fields.
 * The SearchFields override is sealed, so subclasses cannot redefine it, and init-only, so only
 * construction sets it.
 */
using System.Linq.Expressions;
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBPackagingMaterialAllocationRepository : DBBaseEntityRepository<PackagingMaterialAllocation>, IPackagingMaterialAllocationRepository
{
    public DBPackagingMaterialAllocationRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }

    protected sealed override Expression<Func<PackagingMaterialAllocation, object?>>[] SearchFields { get; init; }
}
