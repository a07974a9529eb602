/*
 * Driver rows are read and written purely through the base contract.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IDriverRepository : IBaseEntityRepository<Driver>
{
}
