/*
 * Gives the client side of production-run work by forwarding each call to the matching
 * ProductionRun_ method on the API client's hub and handing back its result unchanged. Read
 * methods only pass through. Each method that changes a run then raises an entity event on the
 * shared event store, so other parts of the client can learn which run changed. The event is
 * raised only after the awaited hub call returns, so a call that throws raises no event. Most
 * events carry the run id the caller passed in, but methods that know only an egg grader use the
 * run id the hub returns.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services
{
    /// <summary>
    /// Nothing is cached here, so every read goes to the hub and two calls with the same arguments
    /// can return different data.
    /// </summary>
    public class ApiProductionRunService : IProductionRunService
    {
        /// <summary>
        /// Every method reaches the server through this client's Hub property; no other data source
        /// is used.
        /// </summary>
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Receives Created, Updated and Deleted events keyed by the ProductionRun type and a Guid;
        /// this class only raises events on it and never reads from it.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiProductionRunService(IApiClient apiCLient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiCLient;
            _entityEventStore = entityEventStore;
        }

        /// <summary>
        /// Returns null whenever the hub returns null; includes is forwarded exactly as given, null
        /// included.
        /// </summary>
        public async Task<ProductionRun?> FindByIdAsync(Guid id, string[]? includes = null)
        {
            return await _apiClient.Hub.ProductionRun_FindByIdAsync(id, includes);
        }

        public async Task<ProductionRun?> FindLastByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        {
            return await _apiClient.Hub
                                   .ProductionRun_FindLastByEggGraderIdAsync(eggGraderId, includes);
        }

        /// <summary>
        /// Maps onto the hub's ProductionRun_FindUnfinishedAsync, which takes the egg grader id as
        /// its only key besides includes.
        /// </summary>
        public async Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        {
            return await _apiClient.Hub
                                   .ProductionRun_FindUnfinishedAsync(eggGraderId, includes);
        }

        public async Task<ProductionRun?> FindFinishedByDateAndEggGraderAsync(DateOnly date, Guid eggGraderId, string[]? includes = null)
        {
            return await _apiClient.Hub
                                   .ProductionRun_FindFinishedByDateAndEggGraderAsync(date, eggGraderId, includes);
        }

        /// <summary>
        /// includeDeleted defaults to false, so deleted runs are left out unless a caller asks for
        /// them.
        /// </summary>
        public async Task<List<ProductionRun>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.ProductionRun_GetAllAsync(includes, includeDeleted);
        }

        public async Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null)
        {
            return await _apiClient.Hub.ProductionRun_GetUnfinishedAsync(includes);
        }

        /// <summary>
        /// The date range is forwarded as given; nothing here checks that startDate comes before
        /// endDate.
        /// </summary>
        public async Task<List<DateOnly>> GetFinishedRunDatesAsync(DateOnly startDate, DateOnly endDate)
        {
            return await _apiClient.Hub.ProductionRun_GetFinishedRunDatesAsync(startDate, endDate);
        }

        /// <summary>
        /// The caller knows only the grader, so the Updated event uses the run id the hub returns:
        /// reopening for grader G that yields run R raises Updated for R and returns R.
        /// </summary>
        public async Task<Guid> ReopenLastAsync(Guid eggGraderId)
        {
            var result = await _apiClient.Hub.ProductionRun_ReopenLastAsync(eggGraderId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(result));
            return result;
        }

        /// <summary>
        /// Raises a single Updated event for the run even when returnAllReplenishments is true; the
        /// returned replenishments get no event of their own.
        /// </summary>
        public async Task FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments)
        {
            await _apiClient.Hub.ProductionRun_FinalizeProductionRunAsync(productionRunId, returnAllReplenishments);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task<Guid> SaveAsync(ProductionRun productionRun)
        {
            // Read before the save so the choice between Created and Updated rests on the entity
            // as passed in, whatever the hub call does to it: with Id null a Created event goes
            // out for the returned Guid, with Id set an Updated event does.
            var isNew = productionRun.Id == null;
            var result = await _apiClient.Hub.ProductionRun_SaveAsync(productionRun);
            if (isNew)
                _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(result));
            else
                _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(result));

            return result;
        }

        /// <summary>
        /// The Deleted event carries the id passed in; if the hub call throws, listeners are not
        /// told of a deletion.
        /// </summary>
        public async Task DeleteAsync(Guid productionRunId)
        {
            await _apiClient.Hub.ProductionRun_DeleteAsync(productionRunId);
            _entityEventStore.Raise(new EntityDeletedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// This and the supply, product, replenishment and batch methods below share one pattern:
        /// await the hub, then raise Updated for the parent run id given by the caller, never for
        /// the child supply, product or batch, so listeners see every such change as a change to
        /// the run.
        /// </summary>
        public async Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply)
        {
            await _apiClient.Hub.ProductionRun_AddSupplyAsync(productionRunId, productionRunSupply);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await _apiClient.Hub.ProductionRun_RemoveSupplyAsync(productionRunId, productionRunSupplyId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await _apiClient.Hub.ProductionRun_ActivateSupplyAsync(productionRunId, productionRunSupplyId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// The new order is worked out by the hub; this side only signals that the run changed, for
        /// both the up and the down move.
        /// </summary>
        public async Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await _apiClient.Hub.ProductionRun_MoveSupplyUpAsync(productionRunId, productionRunSupplyId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await _apiClient.Hub.ProductionRun_MoveSupplyDownAsync(productionRunId, productionRunSupplyId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
        {
            await _apiClient.Hub.ProductionRun_AddProductAsync(productionRunId, productionRunProduct);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }
        
        public async Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
        {
            await _apiClient.Hub.ProductionRun_UpdateProductAsync(productionRunId, productionRunProduct);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }
        
        public async Task StartProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _apiClient.Hub.ProductionRun_StartProductAsync(productionRunId, productionRunProductId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _apiClient.Hub.ProductionRun_PauseProductAsync(productionRunId, productionRunProductId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _apiClient.Hub.ProductionRun_RemoveProductAsync(productionRunId, productionRunProductId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await _apiClient.Hub.ProductionRun_FinishProductAsync(productionRunId, productionRunProductId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// One Updated event covers the whole run, not one event per started product.
        /// </summary>
        public async Task StartAllProductsAsync(Guid productionRunId)
        {
            await _apiClient.Hub.ProductionRun_StartAllProductsAsync(productionRunId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// The quantity goes to the hub unchecked; sign and range rules, if any, are left to the
        /// server.
        /// </summary>
        public async Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity)
        {
            await _apiClient.Hub
                            .ProductionRun_AddReplenishmentAsync(productionRunId, stockLevelReference, quantity);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// Both the quantity and destinationLocationId are forwarded unchecked; the event still
        /// names only the run.
        /// </summary>
        public async Task ReturnReplenishmentAsync(
            Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
        {
            await _apiClient.Hub.ProductionRun_ReturnReplenishmentAsync(
                                productionRunId, stockLevelReference, quantity, destinationLocationId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ReturnAllReplenishmentsAsync(Guid productionRunId)
        {
            await _apiClient.Hub.ProductionRun_ReturnAllReplenishmentsAsync(productionRunId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// Like ReopenLastAsync, the run is found from the grader, so the returned run id is both
        /// the event key and the result.
        /// </summary>
        public async Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
        {
            var result = await _apiClient.Hub
                                         .ProductionRun_ReportBoxLabeledAsync(
                                              eggGraderId, productionBatchCode, gtin, boxCode);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(result));
            return result;
        }

        /// <summary>
        /// Takes the same grader, batch code, GTIN and box code as ReportBoxLabeledAsync and again
        /// keys the event on the run id the hub returns.
        /// </summary>
        public async Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
        {
            var result = await _apiClient.Hub
                                         .ProductionRun_ConfirmBoxAsync(eggGraderId, productionBatchCode, gtin, boxCode);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(result));
            return result;

        }

        /// <summary>
        /// Returns the string the hub gives back, while the event is keyed on the run id passed in,
        /// not on that result.
        /// </summary>
        public async Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            var result = await _apiClient.Hub
                                         .ProductionRun_ConfirmBoxManualAsync(
                                              productionRunId, productionBatchId, gtin);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return result;
        }

        /// <summary>
        /// quantity is not checked here; the list of strings the hub returns is handed back as
        /// received.
        /// </summary>
        public async Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
        {
            var result = await _apiClient.Hub
                                         .ProductionRun_PreprintBoxesAsync(productionRunId, productionBatchId, gtin, quantity);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return result;
        }

        /// <summary>
        /// The simulated variants take run and batch ids instead of grader and codes, so the event
        /// uses the given run id.
        /// </summary>
        public async Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            var result = await _apiClient.Hub
                                         .ProductionRun_ReportBoxLabeledSimulatedAsync(
                                              productionRunId, productionBatchId, gtin);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return result;
        }

        public async Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            var result = await _apiClient.Hub
                                         .ProductionRun_ConfirmBoxSimulatedAsync(
                                              productionRunId, productionBatchId, gtin);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return result;
        }

        /// <summary>
        /// Returns the hub's Guid, while the event again uses the run id passed in rather than that
        /// returned value.
        /// </summary>
        public async Task<Guid> ConfirmPalletAsync(
            Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity)
        {
            var result = await _apiClient.Hub
                                         .ProductionRun_ConfirmPalletAsync(
                                              productionRunId, productionBatchId, productionRunProductId, quantity);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
            return result;
        }

        public async Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)
        {
            await _apiClient.Hub
                            .ProductionRun_ChangeBatchTradeLotCodeAsync(
                                 productionRunId, productionBatchId, newTradeLotCode);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// The flag is forwarded as given, so the same call both sets and clears awaiting
        /// confirmation.
        /// </summary>
        public async Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
        {
            await _apiClient.Hub
                            .ProductionRun_SetBatchAwaitingConfirmationAsync(productionRunId, productionBatchId, value);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }
        
        public async Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
        {
            await _apiClient.Hub
                            .ProductionRun_ConfirmBatchFinishedProductsAsync(productionRunId, productionBatchId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
        {
            await _apiClient.Hub
                            .ProductionRun_ConfirmBatchByproductsAsync(productionRunId, productionBatchId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// The cracked and dirty quantities are forwarded without validation; the event names the
        /// run, not the supply batch.
        /// </summary>
        public async Task ConfirmSupplyBatchAsync(
            Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId,
            decimal crackedQuantity, decimal dirtyQuantity)
        {
            await _apiClient.Hub
                            .ProductionRun_ConfirmSupplyBatchAsync(
                                 productionRunId, productionBatchId, productionRunSupplyBatchId,
                                 crackedQuantity, dirtyQuantity);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        public async Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId)
        {
            await _apiClient.Hub.ProductionRun_FinishBatchAsync(productionRunId, productionBatchId);
            _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// A pure query: no event is raised, since nothing is changed.
        /// </summary>
        public async Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId)
        {
            return await _apiClient.Hub.ProductionRun_IsEggGraderCommittedAsync(eggGraderId);
        }
    }
}
