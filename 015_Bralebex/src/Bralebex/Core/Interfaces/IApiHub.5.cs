/*
 * Declares the asynchronous, Task-returning counterparts of the IApiHub entity operations,
 * alongside an empty part that carries the ApiScope attribute with an empty scope. Because IApiHub
 * is partial, these members merge with the synchronous EggProducerSite and EggSize declarations
 * into one interface, so an implementer must provide both forms. Most async signatures mirror a
 * synchronous one with the same entity prefix and parameters.
 */
using Bralebex.Core.Api.Common;
using Bralebex.Core.Common;
using Bralebex.Core.Common.Exceptions;
using Bralebex.Core.Common.Extensions;
using Bralebex.Core.Containers;
using Bralebex.Core.Entities;
using Bralebex.Core.Factories;
using Bralebex.Core.Filters;
using Bralebex.Core.General;
using Bralebex.Core.History;
using Bralebex.Interfaces;
using Bralebex.Core.Security;
using Bralebex.Core.Serialization;
using Bralebex.Core.Services;
using Bralebex.Core.Helpers;
using Bralebex.Core.Attributes;
using UUIDNext;
using PolyType;
using Utils.Net.Services;

namespace Bralebex.Core.Interfaces;

/// <summary>
/// API hub for type-safe remote service calls.
/// </summary>
[ApiScope("")]
public partial interface IApiHub
{
}

public partial interface IApiHub
{
    Task<EggProducerSite?> EggProducerSite_FindByIdAsync(Guid id, params string[] associations);
    Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(params string[] associations);
    /// <summary>
    /// The leading bool sets this overload apart from the params-only one: GetAllAsync(true) binds
    /// here, while GetAllAsync("X") binds to the overload above.
    /// </summary>
    Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(bool isDeleted, params string[] associations);
    Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime since, params string[] associations);
    /// <summary>
    /// Here associations is a plain array ahead of a trailing bool, so a caller who needs the
    /// deleted flag must build the array explicitly; without the bool, a call binds to the params
    /// overload above.
    /// </summary>
    Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime since, string[] associations, bool isDeleted);
    /// <summary>
    /// Adds an EggProducerSiteFilter to the date cut-off; the isDeleted variant below keeps the
    /// same array-then-bool order.
    /// </summary>
    Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime since, EggProducerSiteFilter filters, params string[] associations);
    Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime since, EggProducerSiteFilter filters, string[] associations, bool isDeleted);
    /// <summary>
    /// The order criteria decide which record counts as first, and the result type allows null.
    /// </summary>
    Task<EggProducerSite?> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion> orders, params string[] associations);
    Task<EggProducerSite?> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion> orders, params string[] associations);
    /// <summary>
    /// Previous and next take the reference record's Guid plus the same kind of order criteria list
    /// as the first and last lookups.
    /// </summary>
    Task<EggProducerSite?> EggProducerSite_GetPreviousAsync(Guid current, List<SerializableOrderCriterion> orders, params string[] associations);
    Task<EggProducerSite?> EggProducerSite_GetNextAsync(Guid current, List<SerializableOrderCriterion> orders, params string[] associations);
    /// <summary>
    /// Add, Update and Save return a Guid and Delete returns a bool, matching their synchronous
    /// forms.
    /// </summary>
    Task<Guid> EggProducerSite_AddAsync(EggProducerSite entity);
    Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite entity);
    Task<Guid> EggProducerSite_SaveAsync(EggProducerSite entity);
    Task<bool> EggProducerSite_DeleteAsync(EggProducerSite entity);

    /// <summary>
    /// Only the array-then-bool forms are declared for EggProductionSystem, so every call passes an
    /// associations array and the deleted flag.
    /// </summary>
    Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[] associations, bool isDeleted);
    Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime since, string[] associations, bool isDeleted);

    Task<EggSize?> EggSize_FindByIdAsync(Guid id, params string[] associations);
    Task<List<EggSize>> EggSize_GetAllAsync(params string[] associations);
    /// <summary>
    /// Unlike the synchronous EggSize_GetAll(bool, params string[]), this overload puts
    /// associations first and isDeleted last, so argument lists cannot be carried across unchanged.
    /// </summary>
    Task<List<EggSize>> EggSize_GetAllAsync(string[] associations, bool isDeleted);
    /// <summary>
    /// Page, pageSize and an optional search text yield a PaginatedResult instead of a list; among
    /// these members, only EggSize offers this.
    /// </summary>
    Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int page, int pageSize, string? search, params string[] associations);
    Task<List<EggSize>> EggSize_GetUpdatedSinceAsync(DateTime since, params string[] associations);
    Task<List<EggSize>> EggSize_GetUpdatedSinceAsync(DateTime since, string[] associations, bool isDeleted);
    Task<EggSize?> EggSize_GetFirstAsync(List<SerializableOrderCriterion> orders, params string[] associations);
    Task<EggSize?> EggSize_GetLastAsync(List<SerializableOrderCriterion> orders, params string[] associations);
    Task<EggSize?> EggSize_GetPreviousAsync(Guid current, List<SerializableOrderCriterion> orders, params string[] associations);
    /// <summary>
    /// This has the same shape as the EggProducerSite navigation methods, with the current record
    /// identified by its Guid.
    /// </summary>
    Task<EggSize?> EggSize_GetNextAsync(Guid current, List<SerializableOrderCriterion> orders, params string[] associations);
}
