/*
 * Company rows are served by the unfiltered base contract, with no additions.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ICompanyRepository : IBaseEntityRepository<Company>
{
}
