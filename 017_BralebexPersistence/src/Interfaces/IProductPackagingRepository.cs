/*
 * Repository contract for ProductPackaging entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductPackagingRepository : IBaseEntityRepository<ProductPackaging>
{
}
