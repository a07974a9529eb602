/*
 * Exposes BackofficeDocumentTypeSeriesDefault through its repository interface by binding it to
 * the shared base repository over AppDbContext, with no extra members.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBBackofficeDocumentTypeSeriesDefaultRepository : DBBaseEntityRepository<BackofficeDocumentTypeSeriesDefault>, IBackofficeDocumentTypeSeriesDefaultRepository
{
    public DBBackofficeDocumentTypeSeriesDefaultRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
