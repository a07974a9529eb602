/*
 * Declares access to OfflineShipment entities: lookup by Guid or barcode, a searchable and
 * filterable list, a count under the same filter, and a save that returns a Guid.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Core.Interfaces;

public interface IOfflineShipmentService
{
    Task<OfflineShipment> FindByIdAsync(Guid id, string[] includes = null);
    Task<OfflineShipment> FindByBarcodeAsync(string barcode, string[] includes = null);
    Task<List<OfflineShipment>> GetAllAsync(string search = null, OfflineShipmentFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns an int count and shares the optional filter and includeDeleted flag with
    /// GetAllAsync, but takes no search text.
    /// </summary>
    Task<int> GetCountAsync(OfflineShipmentFilter filter = null, bool includeDeleted = false);
    Task<Guid> SaveAsync(OfflineShipment offlineShipping);
}
