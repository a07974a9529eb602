/*
 * Adds, on top of the shared entity service, a listing of product to handling unit type mappings
 * that forwards search text, filter, includes and the deleted flag to the repository.
 */
namespace Bralebex.Persistence.Services;

using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public class DBProductHandlingUnitTypeMappingService : DBBaseEntityService<ProductHandlingUnitTypeMapping>, IProductHandlingUnitTypeMappingService
{
    /// <summary>
    /// Held as the specific interface so its filter-aware GetAllAsync can be called.
    /// </summary>
    private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;
    public DBProductHandlingUnitTypeMappingService(AppDbContext dbContext, IProductHandlingUnitTypeMappingRepository repository, IEntityEventStore entityEventStore) : base (dbContext, repository, entityEventStore) {
        _productHandlingUnitTypeMappingRepository = repository;
    }

    /// <summary>
    /// Every argument reaches the repository unchanged, so defaults and null handling are the
    /// repository's.
    /// </summary>
    public async Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(string? search = null, ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _productHandlingUnitTypeMappingRepository.GetAllAsync(search, filter, includes, includeDeleted);
    }
}
