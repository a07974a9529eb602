/*
 * Declares one part of an asynchronous hub contract, covering well-known role codes and per-entity
 * operations for drivers, egg grader types and egg grader production-system mappings. Each method
 * name starts with its entity name. Every member returns a ValueTask, and almost every read takes
 * an optional completeEntityProperties array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{

    ValueTask<string[]> GetWellKnownRoleCodesAsync();

    /// <summary>
    /// The result is a nullable Driver, so callers must handle a null result.
    /// </summary>
    ValueTask<Driver?> Driver_FindByCodeAsync(string code, string[]? completeEntityProperties = null);
    ValueTask<List<Driver>> Driver_GetAllAsync(string[]? completeEntityProperties = null, bool includeDeleted = false);
    /// <summary>
    /// Takes a DateTime cut-off plus the same optional arguments as Driver_GetAllAsync, including
    /// includeDeleted, which defaults to false.
    /// </summary>
    ValueTask<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime timestamp, string[]? completeEntityProperties = null, bool includeDeleted = false);
    /// <summary>
    /// Takes a page number, a page size and an optional code filter, but it has no includeDeleted
    /// parameter, unlike the list reads.
    /// </summary>
    ValueTask<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int page, int pageSize, string? codeFilter = null, string[]? completeEntityProperties = null);
    ValueTask<Driver?> Driver_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? completeEntityProperties = null);
    ValueTask<Driver?> Driver_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? completeEntityProperties = null);
    /// <summary>
    /// Navigates relative to an existing item's Guid, using the same optional order-criterion list
    /// that the first and last lookups accept. The nullable result allows for a null neighbour.
    /// </summary>
    ValueTask<Driver?> Driver_GetNextAsync(Guid currentItemId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? completeEntityProperties = null);
    ValueTask<Driver?> Driver_GetPreviousAsync(Guid currentItemId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? completeEntityProperties = null);

    /// <summary>
    /// Add and update both return a Guid. Delete returns a bool. Saving many takes a list and
    /// returns a SaveManyResult.
    /// </summary>
    ValueTask<Guid> Driver_AddAsync(Driver entity);
    ValueTask<Guid> Driver_UpdateAsync(Driver entity);
    ValueTask<bool> Driver_DeleteAsync(Driver entity);
    ValueTask<SaveManyResult> Driver_SaveManyAsync(List<Driver> items);

    // EggGraderType methods
    ValueTask<List<EggGraderType>> EggGraderType_GetAllAsync(string[]? completeEntityProperties = null, bool includeDeleted = false);
    ValueTask<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime timestamp, string[]? completeEntityProperties = null, bool includeDeleted = false);
    /// <summary>
    /// Egg grader types are looked up by Guid id rather than by code as drivers are.
    /// </summary>
    ValueTask<EggGraderType?> EggGraderType_FindByIdAsync(Guid id, string[]? completeEntityProperties = null);

    // EggGraderProductionSystemMapping methods
    ValueTask<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[]? completeEntityProperties = null, bool includeDeleted = false);
    ValueTask<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime timestamp, string[]? completeEntityProperties = null, bool includeDeleted = false);
    ValueTask<EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[]? completeEntityProperties = null);
    /// <summary>
    /// Returns every mapping tied to the given egg grader id as a list, not a single nullable item.
    /// </summary>
    ValueTask<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid eggGraderId, string[]? completeEntityProperties = null);
    ValueTask<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping entity);
    ValueTask<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping entity);
}
