using PolyType;
using Bralebex.Core.Api.Common;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.Collections.Generic;
using UUIDNext;

namespace Bralebex.Core.Interfaces;

/// <summary>
/// API handler for EggProducerSite entities with Source-Generated serialization.
/// </summary>
[ApiHubProperty("EggProducerSite")]
public partial interface IApiHub
{
    #region EggProducerSite Methods

    /// <summary>
    /// Gets a EggProducerSite by ID (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.FindById)]
    EggProducerSite? EggProducerSite_FindById(Guid id, params string[] associations);

    /// <summary>
    /// Gets all EggProducerSites (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetAll)]
    List<EggProducerSite> EggProducerSite_GetAll(params string[] associations);

    /// <summary>
    /// Gets all EggProducerSites (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetAll)]
    List<EggProducerSite> EggProducerSite_GetAll(bool isDeleted, params string[] associations);

    /// <summary>
    /// Gets EggProducerSites updated since specified date (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetUpdatedSince)]
    List<EggProducerSite> EggProducerSite_GetUpdatedSince(DateTime since, params string[] associations);

    /// <summary>
    /// Gets EggProducerSites updated since specified date (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetUpdatedSince)]
    List<EggProducerSite> EggProducerSite_GetUpdatedSince(DateTime since, string[] associations, bool isDeleted);

    /// <summary>
    /// Gets EggProducerSites updated since specified date (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetUpdatedSince)]
    List<EggProducerSite> EggProducerSite_GetUpdatedSince(DateTime since, EggProducerSiteFilter filters, params string[] associations);

    /// <summary>
    /// Gets EggProducerSites updated since specified date (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetUpdatedSince)]
    List<EggProducerSite> EggProducerSite_GetUpdatedSince(DateTime since, EggProducerSiteFilter filters, string[] associations, bool isDeleted);

    /// <summary>
    /// Gets the first EggProducerSite (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetFirst)]
    EggProducerSite? EggProducerSite_GetFirst(List<SerializableOrderCriterion> orders, params string[] associations);

    /// <summary>
    /// Gets the last EggProducerSite (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetLast)]
    EggProducerSite? EggProducerSite_GetLast(List<SerializableOrderCriterion> orders, params string[] associations);

    /// <summary>
    /// Gets the previous EggProducerSite (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetPrevious)]
    EggProducerSite? EggProducerSite_GetPrevious(Guid current, List<SerializableOrderCriterion> orders, params string[] associations);

    /// <summary>
    /// Gets the next EggProducerSite (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.GetNext)]
    EggProducerSite? EggProducerSite_GetNext(Guid current, List<SerializableOrderCriterion> orders, params string[] associations);

    /// <summary>
    /// Adds a new EggProducerSite (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.Add)]
    Guid EggProducerSite_Add(EggProducerSite entity);

    /// <summary>
    /// Updates an existing EggProducerSite (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.Update)]
    Guid EggProducerSite_Update(EggProducerSite entity);

    /// <summary>
    /// Save sits between Add and Update in the operation set and returns the record's Guid like
    /// they do.
    /// </summary>
    [ApiMethod(ApiOperation.Save)]
    Guid EggProducerSite_Save(EggProducerSite entity);

    /// <summary>
    /// Deletes a EggProducerSite (Source-Generated).
    /// </summary>
    [ApiMethod(ApiOperation.Delete)]
    bool EggProducerSite_Delete(EggProducerSite entity);

    #endregion
}
