/*
 * EggDefect repository; all its behaviour comes from the base contract.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IEggDefectRepository : IBaseEntityRepository<EggDefect>
{
}
