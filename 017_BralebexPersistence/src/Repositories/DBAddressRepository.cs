/*
 * Exposes Address entities through the shared base repository, adding nothing but an empty list of
 * search fields.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBAddressRepository : DBBaseEntityRepository<Address>, IAddressRepository
{
    public DBAddressRepository(AppDbContext dbContext) : base(dbContext)
    {

        SearchFields = [];
    }
}
