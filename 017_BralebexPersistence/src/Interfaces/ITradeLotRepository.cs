/*
 * Repository contract for TradeLot entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITradeLotRepository : IBaseEntityRepository<TradeLot>
{
}
