/*
 * Exposes operations on products, product egg size mappings, production batches, packaging,
 * production runs, run and supply statuses, production states and roles as SignalR hub methods on
 * the partial ApiHub class. Each method passes its arguments to an injected service field and
 * returns that service's result unchanged. Where navigation methods need ordering, serializable
 * order criteria are first converted into typed product criteria. After a successful write on
 * products or production runs, the hub sends the affected id to the other connected clients
 * through Clients.Others, so the caller gets its answer from the return value and everyone else
 * gets the broadcast. Every notification is sent only after the awaited service call completes, so
 * a service exception skips it.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.SignalR;

namespace Bralebex.Server.Hubs;
public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// Returns the first product under the given ordering. The ?. operator keeps a null criterion
    /// list null, so the service receives null rather than an empty list. A supplied list is
    /// converted element by element, in order, into OrderCriterion&lt;Product&gt; values, so the
    /// sequence of primary criterion and tie-breakers is preserved. includes is passed through
    /// unchanged.
    /// </summary>
    public async Task<Product?> Product_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
		var result = await _productService.GetFirstAsync(serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Product>(soc)).ToList(), includes);
        return result;
    }
    /// <summary>
    /// Uses the same criterion conversion as Product_GetFirstAsync and differs only in the service
    /// call, so a change to how criteria are converted has to be made in all four navigation
    /// methods together.
    /// </summary>
    public async Task<Product?> Product_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
		var result = await _productService.GetLastAsync(serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Product>(soc)).ToList(), includes);
        return result;
    }
	/// <summary>
	/// currentId is the product the caller is positioned on. It goes with the converted criteria to
	/// GetNextAsync, and the nullable result is returned exactly as the service gives it.
	/// </summary>
	public async Task<Product?> Product_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
	{
		var result = await _productService.GetNextAsync(currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Product>(soc)).ToList(), includes);
		return result;
	}
	/// <summary>
	/// Mirror of Product_GetNextAsync that calls GetPreviousAsync with the same currentId and
	/// criterion conversion.
	/// </summary>
	public async Task<Product?> Product_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
	{
		var result = await _productService.GetPreviousAsync(currentId, serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Product>(soc)).ToList(), includes);
		return result;
	}

    /// <summary>
    /// The id AddAsync returns is both sent to the other clients in Product_Created and returned to
    /// the caller, so the calling client learns the new id from the return value, not from the
    /// broadcast.
    /// </summary>
    public async Task<Guid> Product_AddAsync(Product product)
    {
		var result = await _productService.AddAsync(product);
        Clients.Others.Product_Created(result);
        return result;
    }
    /// <summary>
    /// Product_Updated carries the id UpdateAsync returns rather than product.Id, so other clients
    /// refresh whichever record the service reports.
    /// </summary>
    public async Task<Guid> Product_UpdateAsync(Product product)
    {
		var result = await _productService.UpdateAsync(product);
        Clients.Others.Product_Updated(result);
        return result;
    }
	public async Task<bool> Product_DeleteAsync(Product product)
	{
		bool result = await _productService.DeleteAsync(product);
		// The id for the notification is read from the product the caller sent, not from the
		// service result. The caller must send a product whose Id is set, because the
		// null-forgiving access throws when it is empty. Clients are told of the deletion only when
		// DeleteAsync returned true.
		if (result)
			Clients.Others.Product_Deleted(product.Id!.Value);
		return result;
	}
	/// <summary>
	/// A single Products_Changed message covers the whole batch, with created and updated ids taken
	/// from the SaveManyResult and an always empty deleted list. For example, saving three new and
	/// two changed products sends one message holding three and two ids, not five messages.
	/// </summary>
	public async Task<SaveManyResult> Product_SaveManyAsync(List<Product> products)
    {
        var result = await _productService.SaveManyAsync(products);
        Clients.Others.Products_Changed(result.CreatedIds, result.UpdatedIds, []);
        return result;
    }


    /// <summary>
    /// Named arguments keep search, filter, includes and includeDeleted bound to the matching
    /// service parameters. None of the egg size mapping methods in this file notifies other
    /// clients, so those clients only see mapping changes when they query again.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
	{
		var result = await _ProductEggSizeMappingService.GetAllAsync(search: search, filter: filter, includes: includes, includeDeleted: includeDeleted);
		return result;
	}
    
    /// <summary>
    /// dateTime reaches the service exactly as sent, because the hub does no time zone or kind
    /// conversion.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
		var result = await _ProductEggSizeMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// The nullable result is returned as received, so a lookup that finds nothing reaches the
    /// caller as null.
    /// </summary>
    public async Task<ProductEggSizeMapping?> ProductEggSizeMapping_FindByIdAsync(Guid id, string[]? includes = null)
	{
		var result = await _ProductEggSizeMappingService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// productId selects the mappings, and the list comes back from the service unchanged.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        var result = await _ProductEggSizeMappingService.GetByProductIdAsync(productId, includes);
        return result;
    }
    /// <summary>
    /// Adding, updating and deleting mappings return the service result directly with no broadcast,
    /// unlike the product methods above.
    /// </summary>
    public async Task<Guid> ProductEggSizeMapping_AddAsync(ProductEggSizeMapping ProductEggSizeMapping)
	{
		var result = await _ProductEggSizeMappingService.AddAsync(ProductEggSizeMapping);
        return result;
    }
    public async Task<Guid> ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping)
	{
		var result = await _ProductEggSizeMappingService.UpdateAsync(ProductEggSizeMapping);
        return result;
    }
    public async Task<bool> ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
		var result = await _ProductEggSizeMappingService.DeleteAsync(ProductEggSizeMapping);
        return result;
    }

    /// <summary>
    /// Read only: the batch and any requested includes come straight from the service.
    /// </summary>
    public async Task<ProductionBatch?> ProductionBatch_FindByIdAsync(Guid productionBatchId, string[]? includes = null)
    {
		var result = await _productionBatchService.FindByIdAsync(productionBatchId, includes);
		return result;
	}
	/// <summary>
	/// Uses the same named-argument pattern as the mapping query, with a ProductionBatchFilter.
	/// </summary>
	public async Task<List<ProductionBatch>> ProductionBatch_GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
	{
		var result = await _productionBatchService.GetAllAsync(search: search, filter: filter, includes: includes, includeDeleted: includeDeleted);
		return result;
	}

	/// <summary>
	/// One SaveAsync call serves the batch whether or not it is new. Unlike
	/// ProductionRun_SaveAsync, this method sends no notification.
	/// </summary>
	public async Task<Guid> ProductionBatch_SaveAsync(ProductionBatch productionBatch)
    {
        var result = await _productionBatchService.SaveAsync(productionBatch);
        return result;
    }
    /// <summary>
    /// Packaging calls pass includes and includeDeleted positionally, so their order must match the
    /// service signature.
    /// </summary>
    public async Task<List<ProductPackaging>> ProductPackaging_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
	{
		var result = await _productPackagingService.GetAllAsync(includes, includeDeleted);
		return result;
	}
    /// <summary>
    /// Returns packaging records the service reports as changed since dateTime; the value is not
    /// converted here.
    /// </summary>
    public async Task<List<ProductPackaging>> ProductPackaging_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
		var result = await _productPackagingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }
    /// <summary>
    /// The production run read methods that follow return service results without notifying anyone.
    /// </summary>
    public async Task<ProductionRun?> ProductionRun_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _productionRunService.FindByIdAsync(id, includes);
        return result;

    }
    public async Task<ProductionRun?> ProductionRun_FindLastByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        var result = await _productionRunService.FindLastByEggGraderIdAsync(eggGraderId, includes);
        return result;

    }
    /// <summary>
    /// The hub name drops "ByEggGraderId" but calls FindUnfinishedByEggGraderIdAsync, so
    /// eggGraderId picks the grader whose unfinished run is looked up.
    /// </summary>
    public async Task<ProductionRun?> ProductionRun_FindUnfinishedAsync(Guid eggGraderId, string[]? includes = null)
    {
        var result = await _productionRunService.FindUnfinishedByEggGraderIdAsync(eggGraderId, includes);
        return result;

    }
    /// <summary>
    /// date and eggGraderId are both forwarded, so the lookup is narrowed to one grader on one day.
    /// </summary>
    public async Task<ProductionRun?> ProductionRun_FindFinishedByDateAndEggGraderAsync(DateOnly date, Guid eggGraderId, string[]? includes = null)
    {
        var result = await _productionRunService.FindFinishedByDateAndEggGraderAsync(date, eggGraderId, includes);
        return result;
    }
    public async Task<List<ProductionRun>> ProductionRun_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _productionRunService.GetAllAsync(includes, includeDeleted);
        return result;
    }
    /// <summary>
    /// Unlike FindUnfinished, this takes no grader id and returns a list instead of a single run.
    /// </summary>
    public async Task<List<ProductionRun>> ProductionRun_GetUnfinishedAsync(string[]? includes = null)
    {
        var result = await _productionRunService.GetUnfinishedAsync(includes);
        return result;

    }
    /// <summary>
    /// startDate and endDate are forwarded as given, and the hub does not check that startDate
    /// precedes endDate.
    /// </summary>
    public async Task<List<DateOnly>> ProductionRun_GetFinishedRunDatesAsync(DateOnly startDate, DateOnly endDate)
    {
        var result = await _productionRunService.GetFinishedRunDatesAsync(startDate, endDate);
        return result;
    }

    /// <summary> Reopens the last finished production run of the specified egg grader. </summary>
    public async Task<Guid> ProductionRun_ReopenLastAsync(Guid eggGraderId)
    {
        // The returned Guid goes only to the caller. No notification is sent here, so other
        // clients only see the reopened run on their next query.
        var result = await _productionRunService.ReopenLastAsync(eggGraderId);
        return result;
    }

    /// <summary>
    /// returnAllReplenishments is forwarded to the service, and ProductionRun_Updated uses the
    /// caller's productionRunId because the service returns nothing.
    /// </summary>
    public async Task ProductionRun_FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments)
    {
        await _productionRunService.FinalizeProductionRunAsync(productionRunId, returnAllReplenishments);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }
    public async Task<Guid> ProductionRun_SaveAsync(ProductionRun productionRun)
    {
        // isNew is read before SaveAsync, so the choice between Created and Updated follows the
        // run as the caller sent it. For example, a run sent with a null Id gives isNew true, and
        // the others receive ProductionRun_Created with the id SaveAsync returns. A run sent with
        // an Id leads to ProductionRun_Updated instead.
        var isNew = !productionRun.Id.HasValue;
        var result = await _productionRunService.SaveAsync(productionRun);
        if (isNew)
        {
            Clients.Others.ProductionRun_Created(result);
        }
        else
        {
            Clients.Others.ProductionRun_Updated(result);
        }
        return result;
    }
    /// <summary>
    /// ProductionRun_Deleted carries the id the caller passed and is sent only if DeleteAsync
    /// completes without throwing.
    /// </summary>
    public async Task ProductionRun_DeleteAsync(Guid productionRunId)
    {
        await _productionRunService.DeleteAsync(productionRunId);
        Clients.Others.ProductionRun_Deleted(productionRunId);
    }

    /// <summary>
    /// Every run mutation from here on follows one pattern: await the service with productionRunId,
    /// then send ProductionRun_Updated with that id. Other clients therefore reload the whole run
    /// rather than receiving the changed supply, product or batch.
    /// </summary>
    public async Task ProductionRun_AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply)
    {
        await _productionRunService.AddSupplyAsync(productionRunId, productionRunSupply);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.RemoveSupplyAsync(productionRunId, productionRunSupplyId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Only this method wraps its service call. A failed activation raises the HubException before
    /// the notification line, so other clients hear nothing about it.
    /// </summary>
    public async Task ProductionRun_ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        try
        {
            await _productionRunService.ActivateSupplyAsync(productionRunId, productionRunSupplyId);
        }
        catch (Exception ex)
        {
            // SignalR passes only a HubException's message on to the client; the reason (e.g. an
            // unknown trade lot code algorithm key) is rewrapped so the terminal can show it.
            throw new HubException(ex.Message, ex);
        }
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Moving a supply up or down uses the run id for the broadcast, not productionRunSupplyId.
    /// </summary>
    public async Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.MoveSupplyUpAsync(productionRunId, productionRunSupplyId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.MoveSupplyDownAsync(productionRunId, productionRunSupplyId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Add and update take a full ProductionRunProduct, while start, pause, remove and finish below
    /// take only its id.
    /// </summary>
    public async Task ProductionRun_AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        await _productionRunService.AddProductAsync(productionRunId, productionRunProduct);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }
    public async Task ProductionRun_UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        await _productionRunService.UpdateProductAsync(productionRunId, productionRunProduct);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }
    public async Task ProductionRun_StartProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.StartProductAsync(productionRunId, productionRunProductId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }
    public async Task ProductionRun_PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.PauseProductAsync(productionRunId, productionRunProductId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.RemoveProductAsync(productionRunId, productionRunProductId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.FinishProductAsync(productionRunId, productionRunProductId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Starting all products sends a single notification, not one per product.
    /// </summary>
    public async Task ProductionRun_StartAllProductsAsync(Guid productionRunId)
    {
        await _productionRunService.StartAllProductsAsync(productionRunId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// quantity is forwarded without any sign or zero check in the hub.
    /// </summary>
    public async Task ProductionRun_AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity)
    {
        await _productionRunService.AddReplenishmentAsync(productionRunId, stockLevelReference, quantity);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// destinationLocationId is forwarded along with the stock reference and quantity, and the
    /// broadcast still names only the run.
    /// </summary>
    public async Task ProductionRun_ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
    {
        await _productionRunService.ReturnReplenishmentAsync(productionRunId, stockLevelReference, quantity, destinationLocationId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Takes no stock reference or location, only the run id, and notifies once after the service
    /// finishes.
    /// </summary>
    public async Task ProductionRun_ReturnAllReplenishmentsAsync(Guid productionRunId)
    {
        await _productionRunService.ReturnAllReplenishmentsAsync(productionRunId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Here the caller does not name the run. The service resolves it from eggGraderId,
    /// productionBatchCode, gtin and boxCode and returns its id, which is then both broadcast and
    /// returned.
    /// </summary>
    public async Task<Guid> ProductionRun_ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        var productionRunId = await _productionRunService.ReportBoxLabeledAsync(eggGraderId, productionBatchCode, gtin, boxCode);
        Clients.Others.ProductionRun_Updated(productionRunId);
        return productionRunId;
    }

    /// <summary>
    /// Resolves the run the same way as ProductionRun_ReportBoxLabeledAsync, from the grader and
    /// the scanned codes.
    /// </summary>
    public async Task<Guid> ProductionRun_ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        var productionRunId = await _productionRunService.ConfirmBoxAsync(eggGraderId, productionBatchCode, gtin, boxCode);
        Clients.Others.ProductionRun_Updated(productionRunId);
        return productionRunId;
    }

    /// <summary>
    /// The caller names the run and batch by id. The box code string goes back to the caller only,
    /// while the others get just the run id.
    /// </summary>
    public async Task<string> ProductionRun_ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var boxCode = await _productionRunService.ConfirmBoxManualAsync(productionRunId, productionBatchId, gtin);
        Clients.Others.ProductionRun_Updated(productionRunId);
        return boxCode;
    }

    /// <summary>
    /// One notification covers every box printed in the call. For example, a quantity of 20 yields
    /// one ProductionRun_Updated, and the list of codes from the service goes only to the caller.
    /// </summary>
    public async Task<List<string>> ProductionRun_PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
    {
        var codes = await _productionRunService.PreprintBoxesAsync(productionRunId, productionBatchId, gtin, quantity);
        Clients.Others.ProductionRun_Updated(productionRunId);
        return codes;
    }

    /// <summary>
    /// The simulated box variants take the same run, batch and gtin arguments as the manual
    /// confirmation and return the box code the service produces.
    /// </summary>
    public async Task<string> ProductionRun_ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var boxCode = await _productionRunService.ReportBoxLabeledSimulatedAsync(productionRunId, productionBatchId, gtin);
        Clients.Others.ProductionRun_Updated(productionRunId);
        return boxCode;
    }

    public async Task<string> ProductionRun_ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var boxCode = await _productionRunService.ConfirmBoxSimulatedAsync(productionRunId, productionBatchId, gtin);
        Clients.Others.ProductionRun_Updated(productionRunId);
        return boxCode;
    }

    /// <summary>
    /// Returns the pallet id from the service, while the broadcast carries the run id.
    /// </summary>
    public async Task<Guid> ProductionRun_ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity)
    {
        var productionRunPalletId = await _productionRunService.ConfirmPalletAsync(productionRunId, productionBatchId, productionRunProductId, quantity);
        Clients.Others.ProductionRun_Updated(productionRunId);
        return productionRunPalletId;
    }

    /// <summary>
    /// newTradeLotCode is forwarded as given, with no format check in the hub.
    /// </summary>
    public async Task ProductionRun_ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)
    {
        await _productionRunService.ChangeBatchTradeLotCodeAsync(productionRunId, productionBatchId, newTradeLotCode);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// value is forwarded as the flag to set, so the same method both sets and clears it.
    /// </summary>
    public async Task ProductionRun_SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
    {
        await _productionRunService.SetBatchAwaitingConfirmationAsync(productionRunId, productionBatchId, value);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.ConfirmBatchFinishedProductsAsync(productionRunId, productionBatchId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.ConfirmBatchByproductsAsync(productionRunId, productionBatchId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// crackedQuantity and dirtyQuantity are passed through unchecked for the supply batch named by
    /// productionRunSupplyBatchId.
    /// </summary>
    public async Task ProductionRun_ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
    {
        await _productionRunService.ConfirmSupplyBatchAsync(productionRunId, productionBatchId, productionRunSupplyBatchId, crackedQuantity, dirtyQuantity);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_FinishBatchAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.FinishBatchAsync(productionRunId, productionBatchId);
        Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary> Returns true if the specified egg grader is committed to a production run. </summary>
    public async Task<bool> ProductionRun_IsEggGraderCommittedAsync(Guid eggGraderId)
    {
        // Read only, so no notification is sent.
        var isEggGraderCommitted = await _productionRunService.IsEggGraderCommittedAsync(eggGraderId);
        return isEggGraderCommitted;
    }

    /// <summary>
    /// The status and state lookups below pass includes and includeDeleted positionally and return
    /// the service lists unchanged.
    /// </summary>
    public async Task<List<ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
	{
		var result = await _productionRunStatusService.GetAllAsync(includes, includeDeleted);
		return result;
	}



    public async Task<List<ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
		var result = await _productionRunSupplyStatusService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<List<ProductionState>> ProductionState_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _productionStateService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Role queries use the same named-argument pattern as the other filtered GetAllAsync calls.
    /// </summary>
    public async Task<List<Role>> Role_GetAllAsync(string? search = null, RoleFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _roleService.GetAllAsync(search: search, filter: filter, includes: includes, includeDeleted: includeDeleted);
        return result;
    }
    /// <summary>
    /// The nullable role is returned as received, with no broadcast.
    /// </summary>
    public async Task<Role?> Role_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _roleService.FindByIdAsync(id, includes);
        return result;
    }
}
