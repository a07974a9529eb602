/*
 * Repository contract for ProductPackagingLine entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductPackagingLineRepository : IBaseEntityRepository<ProductPackagingLine>
{
}
