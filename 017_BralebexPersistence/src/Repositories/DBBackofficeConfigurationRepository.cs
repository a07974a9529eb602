/*
 * Exposes BackofficeConfiguration through IBackofficeConfigurationRepository by binding it to the
 * shared base repository over AppDbContext, adding no members.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBBackofficeConfigurationRepository : DBBaseEntityRepository<BackofficeConfiguration>, IBackofficeConfigurationRepository
{
    public DBBackofficeConfigurationRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
