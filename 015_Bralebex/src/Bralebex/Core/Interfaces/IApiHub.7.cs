/*
 * Adds one asynchronous hub call returning products, given a since timestamp, sync usages and an
 * include-deleted flag.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime since, string[] syncUsages, bool includeDeleted);
}
