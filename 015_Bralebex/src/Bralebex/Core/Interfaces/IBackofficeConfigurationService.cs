/*
 * Reads and updates the BackofficeConfiguration, which GetAsync fetches without an id, and returns
 * a document type's default Series.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IBackofficeConfigurationService
{
	Task<BackofficeConfiguration> GetAsync(string[] includes = null);
	Task<Guid> UpdateAsync(BackofficeConfiguration configuration);

	Task<Series> GetDefaultSeriesAsync(Guid documentTypeId);
}
