/*
 * Stores CustomerAddress rows through the base contract; it declares nothing further.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ICustomerShippingAddressRepository : IBaseEntityRepository<CustomerAddress>
{
}
