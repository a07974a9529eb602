/*
 * Persists EggGraderProduct records by replacing the base add and update with one transactional
 * save, followed by an entity event. AddAsync and UpdateAsync both go through _saveAsync, which
 * commits before either method raises its event, so a failed save raises nothing. Lookups by egg
 * grader use the repository's generic GetByAsync.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

public class DBEggGraderProductService : DBBaseEntityService<EggGraderProduct>, IEggGraderProductService
{
    private readonly IEggGraderProductRepository _eggGraderProductRepository;
    public DBEggGraderProductService(
        AppDbContext dbContext,
        IEggGraderProductRepository productRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, productRepository, entityEventStore)
    {
        _eggGraderProductRepository = productRepository;
    }

    public async Task<List<EggGraderProduct>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _eggGraderProductRepository.GetByAsync(x => x.EggGraderId, eggGraderId, includes);
    }

    public override async Task<Guid> AddAsync(EggGraderProduct eggGraderProduct)
    {
        Guid resultId = await _saveAsync(eggGraderProduct);
        // The event carries only the saved Id, which _saveAsync reads back from the repository
        // result.
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct, Guid>(resultId));
        return resultId;
    }

    public override async Task<Guid> UpdateAsync(EggGraderProduct eggGraderProduct)
    {
        Guid resultId = await _saveAsync(eggGraderProduct);
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct, Guid>(resultId));
        return resultId;
    }

    private async Task<Guid> _saveAsync(EggGraderProduct eggGraderProduct)
    {
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            // A null Id marks a new entity; the repository result replaces the argument so the Id
            // it assigns can be returned.
            if (eggGraderProduct.Id == null)
            {
                eggGraderProduct = await _eggGraderProductRepository.AddAsync(eggGraderProduct);
            }
            else
            {
                eggGraderProduct = await _eggGraderProductRepository.UpdateAsync(eggGraderProduct);
            }

            await transaction.CommitAsync();

            return eggGraderProduct.Id!.Value;
        }
        catch
        {
            // Undoes any partial write, then rethrows so the caller handles the failure and no
            // event is raised.
            await transaction.RollbackAsync();
            throw;
        }
    }
}
