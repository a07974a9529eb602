using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

/// <summary>
/// Service interface for egg grader management.
/// </summary>
public interface IEggGraderService
{
    /// <summary>
    /// Finds egg grader by ID or code.
    /// </summary>
    /// <param name="idOrCode">ID or code of the egg grader.</param>
    /// <returns>Egg grader if found, null otherwise.</returns>
    async Task<EggGrader?> FindEggGraderByIdOrCode(string idOrCode)
    {
        // Try to parse as GUID first
        if (Guid.TryParse(idOrCode, out var id))
        {
            // This default interface method calls only the two abstract lookups, so every
            // implementation gets the same ID-then-code order without writing it; neither call
            // passes includes, so the returned grader carries no optional navigation properties.
            var graderById = await FindByIdAsync(id);

            // A parseable GUID that matches no grader is not final: the same string is then tried
            // as a code, so a code that happens to look like a GUID still resolves.
            if (graderById is not null)
            {
                // An ID match wins over any code match, so if one grader's ID text equals another
                // grader's code, the ID owner is returned and the code lookup is skipped.
                return graderById;
            }
        }

        // Try to find by code
        var graderByCode = await FindByCodeAsync(idOrCode);

        // Null when neither lookup finds a grader; a non-GUID string costs one call, while a GUID
        // that misses costs two awaited calls.
        return graderByCode;
    }

    /// <summary>
    /// Gets an egg grader by their unique identifier.
    /// </summary>
    /// <param name="id">Egg grader unique identifier.</param>
    /// <param name="includes">Optional navigation properties to include.</param>
    /// <returns>Egg grader if found, otherwise null.</returns>
    Task<EggGrader?> FindByIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// Gets an egg grader by their code.
    /// </summary>
    /// <param name="code">Egg grader code.</param>
    /// <param name="includes">Optional navigation properties to include.</param>
    /// <returns>Egg grader if found, otherwise null.</returns>
    Task<EggGrader?> FindByCodeAsync(string code, string[]? includes = null);

    /// <summary>
    /// Gets egg graders by OR filters, returns all results.
    /// </summary>
    /// <param name="search">Search term for code or name.</param>
    /// <param name="filter">Filter criteria for egg graders.</param>
    /// <param name="includes">Optional navigation properties to include.</param>
    /// <param name="includeDeleted">Whether to include soft deleted items.</param>
    /// <returns>List of egg graders matching the filters.</returns>
    Task<List<EggGrader>> GetAllAsync(string? search = null, EggGraderFilter? filter = null, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Gets egg graders by OR filters with pagination support.
    /// </summary>
    /// <param name="pageNumber">Page number (1-based).</param>
    /// <param name="pageSize">Number of items per page.</param>
    /// <param name="search">Search term for code or name.</param>
    /// <param name="filter">Filter criteria for egg graders.</param>
    /// <param name="includes">Optional navigation properties to include.</param>
    /// <returns>Paginated list of egg graders.</returns>
    Task<PaginatedResult<EggGrader>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggGraderFilter? filter = null, string[]? includes = null);

    /// <summary>
    /// Gets egg graders updated after the specified timestamp.
    /// </summary>
    /// <param name="dateTime">Timestamp to filter updates from.</param>
    /// <param name="includes">Optional navigation properties to include.</param>
    /// <param name="includeDeleted">Whether to include soft deleted items.</param>
    /// <returns>List of egg graders updated after the specified timestamp.</returns>
    Task<List<EggGrader>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    /// Adds a new egg grader.
    /// </summary>
    /// <param name="eggGrader">Egg grader to add.</param>
    /// <returns>ID of the created egg grader.</returns>
    Task<Guid> AddAsync(EggGrader eggGrader);

    /// <summary>
    /// Updates an existing egg grader.
    /// </summary>
    /// <param name="eggGrader">Egg grader to update.</param>
    /// <returns>Updated egg grader version.</returns>
    Task<Guid> UpdateAsync(EggGrader eggGrader);

    /// <summary>
    /// Adds or updates an egg grader depending on whether it exists.
    /// </summary>
    /// <param name="customer">Egg grader to save.</param>
    /// <returns>Updated egg grader version.</returns>
    Task<Guid> SaveAsync(EggGrader customer);

    /// <summary>
    /// Deletes an egg grader.
    /// </summary>
    /// <param name="eggGrader">Egg grader to delete.</param>
    /// <returns>True if deletion succeeded.</returns>
    Task<bool> DeleteAsync(EggGrader eggGrader);

    /// <summary>
    /// Records egg grader consumable loading of a specific consumable into a specific machine.
    /// </summary>
    /// <param name="eggGraderId">The egg grader identifier.</param>
    /// <param name="eggGraderEquipmentId">The egg grader equipment/machine identifier.</param>
    /// <param name="stockLevel">The stock level consumable to load.</param>
    Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel);
}
