using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// The single company row: read with GetAsync, written with the base UpdateAsync.
/// </summary>
public class DBCompanyService : DBBaseEntityService<Company>, ICompanyService
{
    public DBCompanyService(AppDbContext dbContext, ICompanyRepository companyRepository, IEntityEventStore entityEventStore)
        : base(dbContext, companyRepository, entityEventStore)
    {
    }

    /// <summary>
    /// Returns the company row, or null when none has been stored.
    /// </summary>
    public async Task<Company?> GetAsync()
    {
        return await _repository.GetFirstAsync();
    }
}
