/*
 * Declares part of an async interface for Supplier records: fetching the first, last, next or
 * previous one under an optional ordering, and saving one for a Guid result.
 */
using System.Threading.Tasks;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Each ordering entry is a dotted property path plus a descending flag, as built by
    /// SerializableOrderCriterion.FromOrderCriterion.
    /// </summary>
    Task<Supplier> Supplier_GetFirstAsync(System.Collections.Generic.List<Common.SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Supplier> Supplier_GetLastAsync(System.Collections.Generic.List<Common.SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Supplier> Supplier_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Common.SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<Supplier> Supplier_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Common.SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);

    Task<System.Guid> Supplier_SaveAsync(Supplier entity);
}
