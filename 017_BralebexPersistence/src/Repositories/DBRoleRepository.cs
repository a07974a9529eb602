/*
 * Narrows role queries by an optional active flag. The null-conditional check covers both a
 * missing filter and an unset flag, so either returns the query unchanged.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Roles are searched and listed by name.
/// </summary>
public class DBRoleRepository : DBBaseEntityRepository<Role, RoleFilter>, IRoleRepository
{
    public DBRoleRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }

    protected override IQueryable<Role> ApplyFilters(IQueryable<Role> query, RoleFilter? filter)
    {
        // True keeps only active roles, and false keeps only inactive ones.
        if (filter?.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        return query;
    }
}
