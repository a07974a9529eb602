/*
 * Declares the asynchronous operations on production runs and their children. Runs can be looked
 * up by id or by egg grader, listed by status, and reopened, finalized, saved or deleted.
 * Supplies, products, replenishments, boxes, pallets and batches are edited through calls scoped
 * to a run. Most of these calls take the run's Guid first and the child item's Guid second, so a
 * caller must already know which run owns the item. Box and pallet calls hand back a Guid, a
 * string or a list of strings, while most other edits return a bare Task.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IProductionRunService
{
    Task<ProductionRun> FindByIdAsync(Guid id, string[]? includes = null);

    Task<ProductionRun> FindLastByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);

    Task<ProductionRun> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);

    /// <summary>
    /// Matches on a calendar day and an egg grader together rather than on a run id.
    /// </summary>
    Task<ProductionRun> FindFinishedByDateAndEggGraderAsync(DateOnly date, Guid eggGraderId, string[]? includes = null);

    Task<List<ProductionRun>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null);

    /// <summary>
    /// Takes two DateOnly bounds and returns bare dates, not run entities.
    /// </summary>
    Task<List<DateOnly>> GetFinishedRunDatesAsync(DateOnly startDate, DateOnly endDate);

    Task<Guid> ReopenLastAsync(Guid eggGraderId);

    /// <summary>
    /// The bool is passed straight to the implementation, which decides whether replenishments are
    /// returned as part of finalizing.
    /// </summary>
    Task FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments);

    Task<Guid> SaveAsync(ProductionRun productionRun);

    Task DeleteAsync(Guid productionRunId);

    Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply);

    Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);

    Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);

    Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId);

    Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId);

    Task AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);

    Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);

    Task StartProductAsync(Guid productionRunId, Guid productionRunProductId);

    Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId);

    Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId);

    Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId);

    Task StartAllProductsAsync(Guid productionRunId);

    Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity);

    Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId);

    Task ReturnAllReplenishmentsAsync(Guid productionRunId);

    /// <summary>
    /// Identifies the run through the egg grader and the batch code string rather than through
    /// Guids, unlike the manual and simulated box calls below.
    /// </summary>
    Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);

    Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);

    /// <summary>
    /// Takes run and batch Guids directly and returns a string, whereas the grader-keyed
    /// ConfirmBoxAsync returns a Guid.
    /// </summary>
    Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin);

    /// <summary>
    /// Here the quantity is an int, while the pallet and replenishment quantities are decimal.
    /// </summary>
    Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity);

    Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);

    Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);

    Task<Guid> ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity);

    Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode);

    Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value);

    Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId);

    Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId);

    /// <summary>
    /// Cracked and dirty amounts arrive as two separate decimals for one supply batch within the
    /// given production batch.
    /// </summary>
    Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity);

    Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId);

    /// <summary>
    /// Asks by egg grader id alone and answers with a bool; no run id is involved.
    /// </summary>
    Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId);
}
