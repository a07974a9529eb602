/*
 * Serves ProductEggSizeMapping records: filtered reads and writes come from DBBaseEntityService,
 * and the lookup by product goes straight to the typed repository kept beside the base one.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds the list by product to the filtered DBBaseEntityService over the egg size mapping
/// repository.
/// </summary>
public class DBProductEggSizeMappingService : DBBaseEntityService<ProductEggSizeMapping, ProductEggSizeMappingFilter>, IProductEggSizeMappingService
{
    /// <summary>
    /// The same repository instance the base class gets, kept here with its specific type so that
    /// the product query can be called on it.
    /// </summary>
    private readonly IProductEggSizeMappingRepository _productEggSizeMappingRepository;

    public DBProductEggSizeMappingService(AppDbContext dbContext, IProductEggSizeMappingRepository productEggSizeMappingRepository, IEntityEventStore entityEventStore)
        : base(dbContext, productEggSizeMappingRepository, entityEventStore)
    {
        _productEggSizeMappingRepository = productEggSizeMappingRepository;
    }

    public async Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        // Selects the mappings whose ProductId equals productId and passes includes on to the
        // repository, which loads the related data they name.
        return await _productEggSizeMappingRepository.GetByAsync(x => x.ProductId, productId, includes);
    }
}
