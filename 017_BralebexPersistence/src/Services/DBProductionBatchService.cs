/*
 * Saves ProductionBatch entities after copying related-object ids into their foreign keys,
 * validating the batch and detaching the related objects. The save joins a transaction already
 * open on the context, or opens and finishes its own, so it can run inside a larger unit of work.
 * SaveAsync overrides the base save and delegates to _saveAsync.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Validators;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;


namespace Bralebex.Persistence.Services;

public class DBProductionBatchService
    : DBBaseEntityService<ProductionBatch, ProductionBatchFilter>, IProductionBatchService
{
    private readonly ProductionBatchValidator _productionBatchValidator = new ProductionBatchValidator();
    private readonly IProductionBatchRepository _productionBatchRepository;

    public DBProductionBatchService(
        AppDbContext dbContext,
        IEntityEventStore entityEventStore,
        IProductionBatchRepository productionBatchRepository)
        : base(dbContext, productionBatchRepository, entityEventStore)
    {
        _productionBatchRepository = productionBatchRepository;
    }


    public override async Task<Guid> SaveAsync(ProductionBatch productionBatch)
    {
        Guid resultId = await _saveAsync(productionBatch);

        return resultId;

    }

    /// <summary>
    /// Copying the ids first lets a caller set only the related objects and still pass validation,
    /// which checks the foreign keys.
    /// </summary>
    private async Task<Guid> _saveAsync(ProductionBatch productionBatch)
    {
        // Extrair os Ids antes de validar
        if (productionBatch.ProductionRun != null)
            productionBatch.ProductionRunId = productionBatch.ProductionRun.Id;

        if (productionBatch.EggProductionSystem != null)
            productionBatch.EggProductionSystemId = productionBatch.EggProductionSystem.Id;

        if (productionBatch.PackingCenterLocation != null)
            productionBatch.PackingCenterLocationId = productionBatch.PackingCenterLocation.Id;

        if (productionBatch.Series != null)
            productionBatch.SeriesId = productionBatch.Series.Id;

        var validationResult = ProductionBatchValidator.Validate(productionBatch);
        if (!validationResult.IsValid)
            throw new Exception($"Lote de produção inválido: {validationResult.Reason}");

        // The related objects are cleared only after validation, so the repository receives the
        // batch with just its foreign keys set.
        productionBatch.ProductionRun = null;
        productionBatch.EggProductionSystem = null;
        productionBatch.PackingCenterLocation = null;
        productionBatch.Series = null;

        // When a transaction is already running this is null, and the null-tolerant using, commit
        // and rollback below leave the outer transaction's outcome to whoever opened it.
        var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        using (transaction)
        {
            try
            {
                if (productionBatch.Id == null)
                {
                    productionBatch = await _productionBatchRepository.AddAsync(productionBatch);
                }
                else
                {
                    productionBatch = await _productionBatchRepository.UpdateAsync(productionBatch);
                }

                if (transaction != null)
                    await transaction.CommitAsync();

                // The entity returned by the repository is expected to carry an Id, whether it was
                // added or updated.
                return productionBatch.Id!.Value;
            }
            catch
            {
                if (transaction != null)
                    await transaction.RollbackAsync();
                throw;
            }
        }
    }
}
