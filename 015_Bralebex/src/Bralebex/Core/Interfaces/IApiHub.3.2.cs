using PolyType;
using Bralebex.Core.Api.Common;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using System.Collections.Generic;

namespace Bralebex.Core.Interfaces;

/// <summary>
/// API handler for EggSize entities with Source-Generated serialization.
/// </summary>
[ApiHubProperty("EggSize")]
public partial interface IApiHub
{
    #region EggSize Methods

    /// <summary>
    /// Gets a EggSize by ID (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.FindById)]
    EggSize? EggSize_FindById(Guid id, params string[] associations);

    /// <summary>
    /// Gets all EggSizes (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetAll)]
    List<EggSize> EggSize_GetAll(params string[] associations);

    /// <summary>
    /// Gets all EggSizes (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetAll)]
    List<EggSize> EggSize_GetAll(bool isDeleted, params string[] associations);

    /// <summary>
    /// Gets paginated EggSizes (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetPaginated)]
    PaginatedResult<EggSize> EggSize_GetPaginated(int page, int pageSize, string? search, params string[] associations);

    /// <summary>
    /// Gets EggSizes updated since specified date (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetUpdatedSince)]
    List<EggSize> EggSize_GetUpdatedSince(DateTime since, params string[] associations);

    /// <summary>
    /// Gets EggSizes updated since specified date (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetUpdatedSince)]
    List<EggSize> EggSize_GetUpdatedSince(DateTime since, string[] associations, bool isDeleted);

    /// <summary>
    /// Gets the first EggSize (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetFirst)]
    EggSize? EggSize_GetFirst(List<SerializableOrderCriterion> orders, params string[] associations);

    /// <summary>
    /// Gets the last EggSize (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetLast)]
    EggSize? EggSize_GetLast(List<SerializableOrderCriterion> orders, params string[] associations);

    /// <summary>
    /// Gets the previous EggSize (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetPrevious)]
    EggSize? EggSize_GetPrevious(Guid current, List<SerializableOrderCriterion> orders, params string[] associations);

    /// <summary>
    /// Gets the next EggSize (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetNext)]
    EggSize? EggSize_GetNext(Guid current, List<SerializableOrderCriterion> orders, params string[] associations);

    #endregion
}
