/*
 * Serves CustomerAddress entities through the shared base repository under the shipping-address
 * interface, with an empty search field list and no filters of its own.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBCustomerShippingAddressRepository : DBBaseEntityRepository<CustomerAddress>, ICustomerShippingAddressRepository
{
    public DBCustomerShippingAddressRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
