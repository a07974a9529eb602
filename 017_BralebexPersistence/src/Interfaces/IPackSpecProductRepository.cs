/*
 * Repository contract for PackSpecProduct entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IPackSpecProductRepository : IBaseEntityRepository<PackSpecProduct>
{
}
