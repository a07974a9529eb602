/*
 * Employee repository declaring nothing beyond the base entity contract.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IEmployeeRepository : IBaseEntityRepository<Employee>
{
}
