/*
 * Exposes DocumentLine through IDocumentLineRepository by binding it to the shared base
 * repository, adding no members.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBDocumentLineRepository : DBBaseEntityRepository<DocumentLine>, IDocumentLineRepository
{
    public DBDocumentLineRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
