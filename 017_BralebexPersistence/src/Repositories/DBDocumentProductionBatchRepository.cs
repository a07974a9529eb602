/*
 * Serves DocumentProductionBatch entities through the shared base repository unchanged; the
 * constructor sets neither search fields nor a default order.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBDocumentProductionBatchRepository : DBBaseEntityRepository<DocumentProductionBatch>, IDocumentProductionBatchRepository
{
    public DBDocumentProductionBatchRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
