/*
 * Repository contract for StockTrackingType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IStockTrackingTypeRepository : IBaseEntityRepository<StockTrackingType>
{
}
