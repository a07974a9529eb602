/*
 * Exposes BackofficeWorkstation through IBackofficeWorkstationRepository by binding it to the
 * shared base repository over AppDbContext, adding no members.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBBackofficeWorkstationRepository : DBBaseEntityRepository<BackofficeWorkstation>, IBackofficeWorkstationRepository
{
    public DBBackofficeWorkstationRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
