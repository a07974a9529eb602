/*
 * Declares one read that returns all PackSpecMaterial entities, with an optional includeDeleted
 * flag.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IPackSpecMaterialService
{
    Task<List<PackSpecMaterial>> GetAllAsync(string[] includes = null, bool includeDeleted = false);

}
