/*
 * Adds two asynchronous hub calls, each returning a list of pack spec products.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Takes one product spec Guid and sync usages, with no include-deleted flag.
    /// </summary>
    Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productSpecId, string[] syncUsages);

    Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[] syncUsages, bool includeDeleted);
}
