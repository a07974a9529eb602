/*
 * Repository contract for PackSpecOperationType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IPackSpecOperationTypeRepository : IBaseEntityRepository<PackSpecOperationType>
{
}
