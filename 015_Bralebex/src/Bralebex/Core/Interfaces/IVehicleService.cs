/*
 * Declares the asynchronous contract for reading and persisting Vehicle entities: lookups by id or
 * license plate, full, paged and changed-since listings, ordered first/last/next/previous
 * navigation, and single or batch writes. Every read takes an optional includes array, while only
 * GetAllAsync and GetUpdatedSinceAsync let callers ask for deleted entries.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IVehicleService
{
    /// <summary>
    /// The result is declared non-nullable, unlike FindByLicensePlateAsync, so callers are not told
    /// to expect null here.
    /// </summary>
    Task<Vehicle> FindByIdAsync(Guid id, string[]? includes = null);

    Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, string[]? includes = null);

    Task<List<Vehicle>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    Task<PaginatedResult<Vehicle>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        string[]? includes = null);

    Task<List<Vehicle>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null,
        bool includeDeleted = false);

    Task<Vehicle?> GetFirstAsync(List<OrderCriterion<Vehicle>>? orderCriteria = null, string[]? includes = null);

    Task<Vehicle?> GetLastAsync(List<OrderCriterion<Vehicle>>? orderCriteria = null, string[]? includes = null);

    Task<Vehicle?> GetNextAsync(Guid currentId, List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string[]? includes = null);

    Task<Vehicle?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string[]? includes = null);

    Task<Guid> AddAsync(Vehicle vehicle);

    Task<Guid> UpdateAsync(Vehicle vehicle);

    Task<Guid> SaveAsync(Vehicle vehicle);

    Task<bool> DeleteAsync(Vehicle vehicle);

    Task<SaveManyResult> SaveManyAsync(List<Vehicle> vehicles);
}
