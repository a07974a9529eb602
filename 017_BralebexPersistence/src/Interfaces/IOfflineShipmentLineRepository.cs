/*
 * Repository contract for OfflineShipmentLine entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IOfflineShipmentLineRepository : IBaseEntityRepository<OfflineShipmentLine>
{
}
