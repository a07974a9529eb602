/*
 * Declares asynchronous remote operations that save products in bulk and read product
 * handling-unit mappings by search, filter, id, change time or page; PolyType generates shapes for
 * its public instance methods.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using PolyType;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bralebex.Core.Interfaces
{
  [GenerateShape(IncludeMethods = MethodShapeFlags.PublicInstance)]
  public partial interface IApiHub
  {
    Task<SaveManyResult> Product_SaveManyAsync(List<Product> products);

    Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(
      string? search = null, ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Returns null when no mapping matches the id.
    /// </summary>
    Task<ProductHandlingUnitTypeMapping?> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// Returns mappings updated since the given time; includeDeleted also returns deleted ones.
    /// </summary>
    Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int page, int pageSize, string? search = null, string[]? includes = null);

  }
}
