/*
 * Repository contract for LotType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ILotTypeRepository : IBaseEntityRepository<LotType>
{
}
