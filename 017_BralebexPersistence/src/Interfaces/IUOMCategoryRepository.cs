/*
 * Repository contract for UOMCategory entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IUOMCategoryRepository : IBaseEntityRepository<UOMCategory>
{
}
