/*
 * Exposes DocumentEggGradingResult through its repository interface by binding it to the shared
 * base repository over AppDbContext, adding no members.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBDocumentEggGradingResultRepository : DBBaseEntityRepository<DocumentEggGradingResult>, IDocumentEggGradingResultRepository
{
    public DBDocumentEggGradingResultRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
