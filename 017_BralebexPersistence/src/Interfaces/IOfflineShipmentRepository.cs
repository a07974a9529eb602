using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Persistence.Interfaces;

public interface IOfflineShipmentRepository : IBaseEntityRepository<OfflineShipment, OfflineShipmentFilter>
{
    Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false);

    /// <summary>
    /// The highest shipment number, or 0 when there is none.
    /// </summary>
    Task<int> GetMaxNumberAsync();
}
