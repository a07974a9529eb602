using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Users are searched by username, name or email and listed by name.
/// </summary>
public class DBUserRepository : DBBaseEntityRepository<User>, IUserRepository
{
    public DBUserRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Username, e => e.Name, e => e.Email];
        DefaultOrder = [new(e => e.Name)];
    }

    /// <summary>
    /// True when a user other than userId already has the pin code.
    /// </summary>
    public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId)
    {
        return await _dbSet.AsNoTracking()
            .AnyAsync(e => e.PinCode == pinCode && (userId == null || e.Id != userId));
    }
}
