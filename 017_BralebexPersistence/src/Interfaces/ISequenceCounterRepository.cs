/*
 * Repository contract for SequenceCounter entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ISequenceCounterRepository : IBaseEntityRepository<SequenceCounter>
{
}
