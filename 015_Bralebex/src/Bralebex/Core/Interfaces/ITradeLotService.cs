/*
 * Declares trade lot access: full and paged lists, lookups by id or by code that are declared
 * nullable, and a save that returns a Guid.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ITradeLotService
{
    Task<List<TradeLot>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    Task<PaginatedResult<TradeLot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        string[]? includes = null);

    Task<TradeLot?> FindByIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// Lookup by code string; as with the id lookup, a null result has to be handled by the caller.
    /// </summary>
    Task<TradeLot?> FindByCodeAsync(string code, string[]? includes = null);

    Task<Guid> SaveAsync(TradeLot tradeLot);
}
