/*
 * Declares read-only access to PackagingMaterialType records: lookup by Guid and a full list.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IPackagingMaterialTypeService
{
    Task<PackagingMaterialType> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<PackagingMaterialType>> GetAllAsync(string[] includes = null, bool includeDeleted = false);

}
