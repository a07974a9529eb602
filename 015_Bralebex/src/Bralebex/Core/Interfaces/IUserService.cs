/*
 * Declares user access. It covers nullable lookups by id, username or PIN code, a check for PIN
 * code existence, full and changed-since lists, and paging by search text. It also offers
 * navigation under ordering criteria, plus add, update, save and delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IUserService
{
    Task<User?> FindByIdAsync(Guid userId, string[]? includes = null);
    Task<User?> FindByUsernameAsync(string username, string[]? includes = null);
    /// <summary>
    /// The result is declared nullable, so a PIN that matches no user has to be handled by the
    /// caller.
    /// </summary>
    Task<User?> FindByPinCodeAsync(string pinCode, string[]? includes = null);
    /// <summary>
    /// userId is nullable, so callers may ask the question without any user id at hand.
    /// </summary>
    Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId);
    Task<List<User>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<User>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<User>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<User> GetFirstAsync(List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null);
    Task<User> GetLastAsync(List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null);
    Task<User> GetNextAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null);
    Task<User> GetPreviousAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(User user);
    Task<Guid> UpdateAsync(User user);
    Task<Guid> SaveAsync(User user);
    Task<bool> DeleteAsync(User user);
}
