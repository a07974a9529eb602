/*
 * Repository contract for PackSpec entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IPackSpecRepository : IBaseEntityRepository<PackSpec>
{
}
