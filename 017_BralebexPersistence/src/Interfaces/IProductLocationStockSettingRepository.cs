/*
 * Repository contract for ProductLocationStockSetting entities, adding nothing to the generic
 * base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductLocationStockSettingRepository : IBaseEntityRepository<ProductLocationStockSetting>
{
}
