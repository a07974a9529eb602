/*
 * Implements IApiHub on the client by turning each interface call into a SignalR invocation over
 * the connection field. Every method sends a hub target string identical to its own method name,
 * passes its parameters in declared order, and returns the task from InvokeAsync without awaiting
 * it, so the caller's await receives the server's reply or failure. Methods with a result use the
 * generic InvokeAsync to deserialize the reply into the declared type. Methods returning plain
 * Task use the non-generic overload, which completes once the server reports the invocation
 * finished. These methods keep no state of their own besides the connection, and none depends on
 * another being called first.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.SignalR.Client;

namespace Bralebex.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
    /// <summary>
    /// SignalR binds invocation arguments by position, not by name, so the server method must take
    /// currentId, orderCriteria and includes in exactly this order. A null reply becomes a null
    /// Product, which the nullable return type allows.
    /// </summary>
    public Task<Bralebex.Core.Entities.Product?> Product_GetPreviousAsync(System.Guid currentId, List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Entities.Product?>("Product_GetPreviousAsync", currentId, orderCriteria, includes);

    /// <summary>
    /// The Guid comes only from the server reply, since nothing here creates one. A caller that
    /// needs the key must read the awaited result.
    /// </summary>
    public Task<System.Guid> Product_AddAsync(Bralebex.Core.Entities.Product product)
        => connection.InvokeAsync<System.Guid>("Product_AddAsync", product);

    /// <summary>
    /// Update also returns a Guid from the server. The proxy passes product through unchanged and
    /// does not compare it with anything.
    /// </summary>
    public Task<System.Guid> Product_UpdateAsync(Bralebex.Core.Entities.Product product)
        => connection.InvokeAsync<System.Guid>("Product_UpdateAsync", product);

    /// <summary>
    /// The bool is whatever the server sends back. No local check on product happens before
    /// sending.
    /// </summary>
    public Task<bool> Product_DeleteAsync(Bralebex.Core.Entities.Product product)
        => connection.InvokeAsync<bool>("Product_DeleteAsync", product);

    /// <summary>
    /// The whole list goes out as one argument of a single invocation, so its full serialized size
    /// lands in one message. An empty list is still sent.
    /// </summary>
    public Task<Bralebex.Core.Interfaces.SaveManyResult> Product_SaveManyAsync(List<Bralebex.Core.Entities.Product> products)
        => connection.InvokeAsync<Bralebex.Core.Interfaces.SaveManyResult>("Product_SaveManyAsync", products);

    /// <summary>
    /// Null and false values are sent as real arguments. For example, GetAllAsync(null, null, null,
    /// false) still transmits four values, so the server method must keep all four parameters in
    /// this order.
    /// </summary>
    public Task<List<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(String? search, Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter? filter, String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetAllAsync", search, filter, includes, includeDeleted);

    public Task<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping?> ProductHandlingUnitTypeMapping_FindByIdAsync(System.Guid id, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping?>("ProductHandlingUnitTypeMapping_FindByIdAsync", id, includes);

    /// <summary>
    /// dateTime is forwarded exactly as given. How it is compared against stored records is decided
    /// on the server side of the invocation.
    /// </summary>
    public Task<List<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(System.DateTime dateTime, String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

    /// <summary>
    /// Sends pageNumber, pageSize, search and includes in that order. For example, (2, 25, "x",
    /// null) goes out as [2, 25, "x", null], and no range check on page values is done here.
    /// </summary>
    public Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, String? search, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetPaginatedAsync", pageNumber, pageSize, search, includes);

    /// <summary>
    /// Only the argument's position reaches the server, so the parameter name handlingUnitType has
    /// no bearing on the invocation.
    /// </summary>
    public Task<System.Guid> ProductHandlingUnitTypeMapping_AddAsync(Bralebex.Core.Entities.ProductHandlingUnitTypeMapping handlingUnitType)
        => connection.InvokeAsync<System.Guid>("ProductHandlingUnitTypeMapping_AddAsync", handlingUnitType);

    public Task<System.Guid> ProductHandlingUnitTypeMapping_UpdateAsync(Bralebex.Core.Entities.ProductHandlingUnitTypeMapping handlingUnitType)
        => connection.InvokeAsync<System.Guid>("ProductHandlingUnitTypeMapping_UpdateAsync", handlingUnitType);

    /// <summary>
    /// Returns the server's bool, as Product_DeleteAsync does, rather than the plain Task that
    /// ProductionRun_DeleteAsync uses.
    /// </summary>
    public Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(Bralebex.Core.Entities.ProductHandlingUnitTypeMapping handlingUnitType)
        => connection.InvokeAsync<bool>("ProductHandlingUnitTypeMapping_DeleteAsync", handlingUnitType);

    /// <summary>
    /// Same four-argument shape as the other GetAllAsync proxies, with a filter type specific to
    /// this entity.
    /// </summary>
    public Task<List<Bralebex.Core.Entities.ProductEggSizeMapping>> ProductEggSizeMapping_GetAllAsync(String? search, Bralebex.Core.Filters.ProductEggSizeMappingFilter? filter, String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductEggSizeMapping>>("ProductEggSizeMapping_GetAllAsync", search, filter, includes, includeDeleted);

    public Task<List<Bralebex.Core.Entities.ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(System.DateTime dateTime, String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductEggSizeMapping>>("ProductEggSizeMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

    public Task<Bralebex.Core.Entities.ProductEggSizeMapping?> ProductEggSizeMapping_FindByIdAsync(System.Guid id, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Entities.ProductEggSizeMapping?>("ProductEggSizeMapping_FindByIdAsync", id, includes);

    /// <summary>
    /// The result is a list, so an id with no matches comes back as whatever list the server sends
    /// rather than as null.
    /// </summary>
    public Task<List<Bralebex.Core.Entities.ProductEggSizeMapping>> ProductEggSizeMapping_GetByProductIdAsync(System.Guid id, String[]? includes)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductEggSizeMapping>>("ProductEggSizeMapping_GetByProductIdAsync", id, includes);

    /// <summary>
    /// The parameter shares its name with its type. Inside the expression the name refers to the
    /// argument, and that argument is what gets sent.
    /// </summary>
    public Task<System.Guid> ProductEggSizeMapping_AddAsync(Bralebex.Core.Entities.ProductEggSizeMapping ProductEggSizeMapping)
        => connection.InvokeAsync<System.Guid>("ProductEggSizeMapping_AddAsync", ProductEggSizeMapping);

    public Task<System.Guid> ProductEggSizeMapping_UpdateAsync(Bralebex.Core.Entities.ProductEggSizeMapping ProductEggSizeMapping)
        => connection.InvokeAsync<System.Guid>("ProductEggSizeMapping_UpdateAsync", ProductEggSizeMapping);

    public Task<bool> ProductEggSizeMapping_DeleteAsync(Bralebex.Core.Entities.ProductEggSizeMapping ProductEggSizeMapping)
        => connection.InvokeAsync<bool>("ProductEggSizeMapping_DeleteAsync", ProductEggSizeMapping);

    /// <summary>
    /// The batch id is the first positional argument, and includes travels second even when null.
    /// </summary>
    public Task<Bralebex.Core.Entities.ProductionBatch?> ProductionBatch_FindByIdAsync(System.Guid productionBatchId, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Entities.ProductionBatch?>("ProductionBatch_FindByIdAsync", productionBatchId, includes);

    public Task<List<Bralebex.Core.Entities.ProductionBatch>> ProductionBatch_GetAllAsync(String? search, Bralebex.Core.Filters.ProductionBatchFilter? filter, String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductionBatch>>("ProductionBatch_GetAllAsync", search, filter, includes, includeDeleted);

    /// <summary>
    /// One SaveAsync call covers what Product splits into AddAsync and UpdateAsync. The server's
    /// returned Guid is the only result.
    /// </summary>
    public Task<System.Guid> ProductionBatch_SaveAsync(Bralebex.Core.Entities.ProductionBatch productionBatch)
        => connection.InvokeAsync<System.Guid>("ProductionBatch_SaveAsync", productionBatch);

    /// <summary>
    /// Unlike most GetAllAsync proxies, this one sends only includes and includeDeleted, so the
    /// server method must take exactly two arguments.
    /// </summary>
    public Task<List<Bralebex.Core.Entities.ProductPackaging>> ProductPackaging_GetAllAsync(String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductPackaging>>("ProductPackaging_GetAllAsync", includes, includeDeleted);

    public Task<List<Bralebex.Core.Entities.ProductPackaging>> ProductPackaging_GetUpdatedSinceAsync(System.DateTime dateTime, String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductPackaging>>("ProductPackaging_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

    public Task<Bralebex.Core.Entities.ProductionRun?> ProductionRun_FindByIdAsync(System.Guid id, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Entities.ProductionRun?>("ProductionRun_FindByIdAsync", id, includes);

    public Task<Bralebex.Core.Entities.ProductionRun?> ProductionRun_FindLastByEggGraderIdAsync(System.Guid eggGraderId, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Entities.ProductionRun?>("ProductionRun_FindLastByEggGraderIdAsync", eggGraderId, includes);

    /// <summary>
    /// A nullable result lets the server reply with null. The proxy hands that null to the caller
    /// as is.
    /// </summary>
    public Task<Bralebex.Core.Entities.ProductionRun?> ProductionRun_FindUnfinishedAsync(System.Guid eggGraderId, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Entities.ProductionRun?>("ProductionRun_FindUnfinishedAsync", eggGraderId, includes);

    /// <summary>
    /// date and eggGraderId travel as two separate arguments in this order, followed by includes.
    /// Swapping them would not compile, because their types differ.
    /// </summary>
    public Task<Bralebex.Core.Entities.ProductionRun?> ProductionRun_FindFinishedByDateAndEggGraderAsync(System.DateOnly date, System.Guid eggGraderId, String[]? includes)
        => connection.InvokeAsync<Bralebex.Core.Entities.ProductionRun?>("ProductionRun_FindFinishedByDateAndEggGraderAsync", date, eggGraderId, includes);

    public Task<List<Bralebex.Core.Entities.ProductionRun>> ProductionRun_GetAllAsync(String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductionRun>>("ProductionRun_GetAllAsync", includes, includeDeleted);

    public Task<List<Bralebex.Core.Entities.ProductionRun>> ProductionRun_GetUnfinishedAsync(String[]? includes)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductionRun>>("ProductionRun_GetUnfinishedAsync", includes);

    /// <summary>
    /// startDate and endDate are sent without checking that startDate is not after endDate. Each
    /// DateOnly in the reply is deserialized into the returned list.
    /// </summary>
    public Task<List<System.DateOnly>> ProductionRun_GetFinishedRunDatesAsync(System.DateOnly startDate, System.DateOnly endDate)
        => connection.InvokeAsync<List<System.DateOnly>>("ProductionRun_GetFinishedRunDatesAsync", startDate, endDate);

    /// <summary>
    /// The Guid returned is taken from the server reply. Only the egg grader id is sent.
    /// </summary>
    public Task<System.Guid> ProductionRun_ReopenLastAsync(System.Guid eggGraderId)
        => connection.InvokeAsync<System.Guid>("ProductionRun_ReopenLastAsync", eggGraderId);

    /// <summary>
    /// Uses the non-generic InvokeAsync, so any value the server returns is ignored. For example,
    /// (runId, true) sends [runId, true], and the task completes when the server signals
    /// completion.
    /// </summary>
    public Task ProductionRun_FinalizeProductionRunAsync(System.Guid productionRunId, bool returnAllReplenishments)
        => connection.InvokeAsync("ProductionRun_FinalizeProductionRunAsync", productionRunId, returnAllReplenishments);

    public Task<System.Guid> ProductionRun_SaveAsync(Bralebex.Core.Entities.ProductionRun productionRun)
        => connection.InvokeAsync<System.Guid>("ProductionRun_SaveAsync", productionRun);

    /// <summary>
    /// Unlike Product_DeleteAsync, this returns no bool. A server-side failure reaches the caller
    /// only as a faulted task.
    /// </summary>
    public Task ProductionRun_DeleteAsync(System.Guid productionRunId)
        => connection.InvokeAsync("ProductionRun_DeleteAsync", productionRunId);

    /// <summary>
    /// Every supply and product operation below sends productionRunId first, so server methods must
    /// list the run id as their first parameter.
    /// </summary>
    public Task ProductionRun_AddSupplyAsync(System.Guid productionRunId, Bralebex.Core.Entities.ProductionRunSupply productionRunSupply)
        => connection.InvokeAsync("ProductionRun_AddSupplyAsync", productionRunId, productionRunSupply);

    public Task ProductionRun_RemoveSupplyAsync(System.Guid productionRunId, System.Guid productionRunSupplyId)
        => connection.InvokeAsync("ProductionRun_RemoveSupplyAsync", productionRunId, productionRunSupplyId);

    public Task ProductionRun_ActivateSupplyAsync(System.Guid productionRunId, System.Guid productionRunSupplyId)
        => connection.InvokeAsync("ProductionRun_ActivateSupplyAsync", productionRunId, productionRunSupplyId);

    /// <summary>
    /// Only the two ids are sent. The new position is decided by the server, and the proxy keeps no
    /// ordering of its own.
    /// </summary>
    public Task ProductionRun_MoveSupplyUpAsync(System.Guid productionRunId, System.Guid productionRunSupplyId)
        => connection.InvokeAsync("ProductionRun_MoveSupplyUpAsync", productionRunId, productionRunSupplyId);

    public Task ProductionRun_MoveSupplyDownAsync(System.Guid productionRunId, System.Guid productionRunSupplyId)
        => connection.InvokeAsync("ProductionRun_MoveSupplyDownAsync", productionRunId, productionRunSupplyId);

    /// <summary>
    /// Add and Update send the whole ProductionRunProduct as the second argument. The other product
    /// operations send only its id.
    /// </summary>
    public Task ProductionRun_AddProductAsync(System.Guid productionRunId, Bralebex.Core.Entities.ProductionRunProduct productionRunProduct)
        => connection.InvokeAsync("ProductionRun_AddProductAsync", productionRunId, productionRunProduct);

    public Task ProductionRun_UpdateProductAsync(System.Guid productionRunId, Bralebex.Core.Entities.ProductionRunProduct productionRunProduct)
        => connection.InvokeAsync("ProductionRun_UpdateProductAsync", productionRunId, productionRunProduct);

    /// <summary>
    /// Start, Pause, Remove and Finish share one shape, two Guids, so passing the ids in the wrong
    /// order would compile and reach the server unchanged.
    /// </summary>
    public Task ProductionRun_StartProductAsync(System.Guid productionRunId, System.Guid productionRunProductId)
        => connection.InvokeAsync("ProductionRun_StartProductAsync", productionRunId, productionRunProductId);

    public Task ProductionRun_PauseProductAsync(System.Guid productionRunId, System.Guid productionRunProductId)
        => connection.InvokeAsync("ProductionRun_PauseProductAsync", productionRunId, productionRunProductId);

    public Task ProductionRun_RemoveProductAsync(System.Guid productionRunId, System.Guid productionRunProductId)
        => connection.InvokeAsync("ProductionRun_RemoveProductAsync", productionRunId, productionRunProductId);

    public Task ProductionRun_FinishProductAsync(System.Guid productionRunId, System.Guid productionRunProductId)
        => connection.InvokeAsync("ProductionRun_FinishProductAsync", productionRunId, productionRunProductId);

    /// <summary>
    /// Sends only the run id. Which products it covers is left to the server.
    /// </summary>
    public Task ProductionRun_StartAllProductsAsync(System.Guid productionRunId)
        => connection.InvokeAsync("ProductionRun_StartAllProductsAsync", productionRunId);

    /// <summary>
    /// stockLevelReference and quantity go as separate arguments. The decimal quantity is forwarded
    /// without any sign or zero check.
    /// </summary>
    public Task ProductionRun_AddReplenishmentAsync(System.Guid productionRunId, Bralebex.Core.ValueObjects.StockLevelReference stockLevelReference, decimal quantity)
        => connection.InvokeAsync("ProductionRun_AddReplenishmentAsync", productionRunId, stockLevelReference, quantity);

    /// <summary>
    /// Adds destinationLocationId as a fourth argument, after the same three that
    /// AddReplenishmentAsync sends.
    /// </summary>
    public Task ProductionRun_ReturnReplenishmentAsync(System.Guid productionRunId, Bralebex.Core.ValueObjects.StockLevelReference stockLevelReference, decimal quantity, System.Guid destinationLocationId)
        => connection.InvokeAsync("ProductionRun_ReturnReplenishmentAsync", productionRunId, stockLevelReference, quantity, destinationLocationId);

    /// <summary>
    /// Takes only the run id. ProductionRun_FinalizeProductionRunAsync carries a related
    /// returnAllReplenishments flag as a separate argument.
    /// </summary>
    public Task ProductionRun_ReturnAllReplenishmentsAsync(System.Guid productionRunId)
        => connection.InvokeAsync("ProductionRun_ReturnAllReplenishmentsAsync", productionRunId);

    /// <summary>
    /// Four values go out in order: a Guid and three strings. Under nullable annotations the
    /// strings are declared non-null, but that is a compile-time warning only and nothing is
    /// checked at runtime.
    /// </summary>
    public Task<System.Guid> ProductionRun_ReportBoxLabeledAsync(System.Guid eggGraderId, String productionBatchCode, String gtin, String boxCode)
        => connection.InvokeAsync<System.Guid>("ProductionRun_ReportBoxLabeledAsync", eggGraderId, productionBatchCode, gtin, boxCode);

    public Task<System.Guid> ProductionRun_ConfirmBoxAsync(System.Guid eggGraderId, String productionBatchCode, String gtin, String boxCode)
        => connection.InvokeAsync<System.Guid>("ProductionRun_ConfirmBoxAsync", eggGraderId, productionBatchCode, gtin, boxCode);

    /// <summary>
    /// The reply is a nullable string, so a null from the server reaches the caller unchanged.
    /// </summary>
    public Task<String?> ProductionRun_ConfirmBoxManualAsync(System.Guid productionRunId, System.Guid productionBatchId, String gtin)
        => connection.InvokeAsync<String?>("ProductionRun_ConfirmBoxManualAsync", productionRunId, productionBatchId, gtin);

    /// <summary>
    /// quantity is an int sent as is. The returned list holds whatever strings the server sends,
    /// with no length check against quantity.
    /// </summary>
    public Task<List<String>> ProductionRun_PreprintBoxesAsync(System.Guid productionRunId, System.Guid productionBatchId, String gtin, int quantity)
        => connection.InvokeAsync<List<String>>("ProductionRun_PreprintBoxesAsync", productionRunId, productionBatchId, gtin, quantity);

    /// <summary>
    /// Same argument shape as ConfirmBoxManualAsync. Only the hub target name differs.
    /// </summary>
    public Task<String?> ProductionRun_ReportBoxLabeledSimulatedAsync(System.Guid productionRunId, System.Guid productionBatchId, String gtin)
        => connection.InvokeAsync<String?>("ProductionRun_ReportBoxLabeledSimulatedAsync", productionRunId, productionBatchId, gtin);

    public Task<String?> ProductionRun_ConfirmBoxSimulatedAsync(System.Guid productionRunId, System.Guid productionBatchId, String gtin)
        => connection.InvokeAsync<String?>("ProductionRun_ConfirmBoxSimulatedAsync", productionRunId, productionBatchId, gtin);

    /// <summary>
    /// productionBatchId and productionRunProductId are both Guids, so mixing up their order would
    /// compile and be sent as given.
    /// </summary>
    public Task<System.Guid> ProductionRun_ConfirmPalletAsync(System.Guid productionRunId, System.Guid productionBatchId, System.Guid productionRunProductId, decimal quantity)
        => connection.InvokeAsync<System.Guid>("ProductionRun_ConfirmPalletAsync", productionRunId, productionBatchId, productionRunProductId, quantity);

    public Task ProductionRun_ChangeBatchTradeLotCodeAsync(System.Guid productionRunId, System.Guid productionBatchId, String newTradeLotCode)
        => connection.InvokeAsync("ProductionRun_ChangeBatchTradeLotCodeAsync", productionRunId, productionBatchId, newTradeLotCode);

    /// <summary>
    /// The bool value is sent as the third argument, so the same call can set or clear the flag
    /// depending on what is passed.
    /// </summary>
    public Task ProductionRun_SetBatchAwaitingConfirmationAsync(System.Guid productionRunId, System.Guid productionBatchId, bool value)
        => connection.InvokeAsync("ProductionRun_SetBatchAwaitingConfirmationAsync", productionRunId, productionBatchId, value);

    /// <summary>
    /// The first parameter is named id here, but position, not name, decides how the server binds
    /// it.
    /// </summary>
    public Task ProductionRun_ConfirmBatchFinishedProductsAsync(System.Guid id, System.Guid productionBatchId)
        => connection.InvokeAsync("ProductionRun_ConfirmBatchFinishedProductsAsync", id, productionBatchId);

    public Task ProductionRun_ConfirmBatchByproductsAsync(System.Guid id, System.Guid productionBatchId)
        => connection.InvokeAsync("ProductionRun_ConfirmBatchByproductsAsync", id, productionBatchId);

    /// <summary>
    /// crackedQuantity and dirtyQuantity are both decimals in fixed positions. Swapping them would
    /// compile and send the wrong values to each server parameter.
    /// </summary>
    public Task ProductionRun_ConfirmSupplyBatchAsync(System.Guid productionRunId, System.Guid productionBatchId, System.Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
        => connection.InvokeAsync("ProductionRun_ConfirmSupplyBatchAsync", productionRunId, productionBatchId, productionRunSupplyBatchId, crackedQuantity, dirtyQuantity);

    public Task ProductionRun_FinishBatchAsync(System.Guid productionRunId, System.Guid productionBatchId)
        => connection.InvokeAsync("ProductionRun_FinishBatchAsync", productionRunId, productionBatchId);

    /// <summary>
    /// The bool comes straight from the server reply.
    /// </summary>
    public Task<bool> ProductionRun_IsEggGraderCommittedAsync(System.Guid eggGraderId)
        => connection.InvokeAsync<bool>("ProductionRun_IsEggGraderCommittedAsync", eggGraderId);

    /// <summary>
    /// This and the next GetAllAsync proxies send only includes and includeDeleted, matching the
    /// two-argument server shape of ProductPackaging_GetAllAsync.
    /// </summary>
    public Task<List<Bralebex.Core.Entities.ProductionRunStatus>> ProductionRunStatus_GetAllAsync(String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductionRunStatus>>("ProductionRunStatus_GetAllAsync", includes, includeDeleted);

    public Task<List<Bralebex.Core.Entities.ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductionRunSupplyStatus>>("ProductionRunSupplyStatus_GetAllAsync", includes, includeDeleted);

    public Task<List<Bralebex.Core.Entities.ProductionState>> ProductionState_GetAllAsync(String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductionState>>("ProductionState_GetAllAsync", includes, includeDeleted);

    /// <summary>
    /// As with every method here, no CancellationToken is passed to InvokeAsync. The caller
    /// therefore cannot cancel the invocation through this proxy.
    /// </summary>
    public Task<List<Bralebex.Core.Entities.ProductType>> ProductType_GetAllAsync(String[]? includes, bool includeDeleted)
        => connection.InvokeAsync<List<Bralebex.Core.Entities.ProductType>>("ProductType_GetAllAsync", includes, includeDeleted);
    }
}
