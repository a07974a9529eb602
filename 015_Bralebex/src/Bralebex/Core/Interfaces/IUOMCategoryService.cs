/*
 * Declares the listing of UOM categories, either in full or as changed since a given DateTime.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IUOMCategoryService
{
    Task<List<UOMCategory>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<UOMCategory>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
