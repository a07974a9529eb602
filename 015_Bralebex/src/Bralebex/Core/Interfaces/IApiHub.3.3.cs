/*
 * Adds one asynchronous hub call that returns a list of pack spec materials.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[] syncUsages, bool includeDeleted);
}
