/*
 * BOMLine repository; declares nothing beyond the base entity contract.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IBOMLineRepository : IBaseEntityRepository<BOMLine>
{
}
