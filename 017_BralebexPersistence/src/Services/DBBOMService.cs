/*
 * Thin service for BOM entities: it inherits generic persistence from DBBaseEntityService and
 * keeps its own reference to the BOM repository only to offer a lookup by product.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;


namespace Bralebex.Persistence.Services;

public class DBBOMService : DBBaseEntityService<BOM>, IBOMService
{
    private readonly IBOMRepository _bomRepository;

    public DBBOMService(
        AppDbContext dbContext,
        IBOMRepository bomRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, bomRepository, entityEventStore)
    {
        _bomRepository = bomRepository;
    }

    public async Task<List<BOM>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        // Returns the BOMs whose ProductId equals productId, loading the navigation paths named in
        // includes.
        return await _bomRepository.GetByAsync(b => b.ProductId, productId, includes);
    }
}
