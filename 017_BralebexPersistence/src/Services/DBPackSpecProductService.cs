/*
 * Service for pack spec product entities built on the generic base service, adding a query that
 * returns every pack spec product tied to one product ID.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services
{
    public class DBPackSpecProductService : DBBaseEntityService<PackSpecProduct>, IPackSpecProductService
    {
        /// <summary>
        /// The repository is kept as its own typed field so the product lookup can call it directly
        /// without a cast.
        /// </summary>
        private readonly IPackSpecProductRepository _packSpecProductRepository;

        public DBPackSpecProductService(AppDbContext dbContext, IPackSpecProductRepository packSpecProductRepository, IEntityEventStore entityEventStore)
            : base(dbContext, packSpecProductRepository, entityEventStore)
        {
            _packSpecProductRepository = packSpecProductRepository;
        }

        public async Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null)
        {
            // This filters on ProductId equal to the argument, and includes is passed through
            // unchanged.
            return await _packSpecProductRepository.GetByAsync(x => x.ProductId, productId, includes);
        }
    }
}
