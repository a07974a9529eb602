/*
 * Contract for fetching every Address asynchronously, with optional includes and an includeDeleted
 * flag.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IAddressService {
	Task<List<Address>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
