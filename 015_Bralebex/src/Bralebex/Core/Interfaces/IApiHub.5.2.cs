/*
 * Adds one asynchronous hub call returning pack spec products for a since timestamp, sync usages
 * and an include-deleted flag.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    Task<List<PackSpecProduct>> PackSpecProduct_GetUpdatedSinceAsync(DateTime since, string[] syncUsages, bool includeDeleted);
}
