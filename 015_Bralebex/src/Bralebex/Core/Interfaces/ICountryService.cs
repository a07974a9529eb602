using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ICountryService
{
	Task<List<Country>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
	/// <summary>
	/// Countries are found by their two-letter ISO code.
	/// </summary>
	Task<Country> FindByIso2Async(string iso2, string[] includes = null);
}
