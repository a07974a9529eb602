/*
 * Repository contract for OfflineShipmentLineAllocation entities, adding nothing to the generic
 * base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IOfflineShipmentLineAllocationRepository : IBaseEntityRepository<OfflineShipmentLineAllocation>
{
}
