/*
 * Adds one asynchronous hub call that returns a list of pack spec levels.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[] syncUsages, bool includeDeleted);
}
