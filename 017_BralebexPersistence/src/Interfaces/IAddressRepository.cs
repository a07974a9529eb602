/*
 * Address repository: the base contract's reads, writes, soft deletes and syncs unchanged.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IAddressRepository : IBaseEntityRepository<Address>
{
}
