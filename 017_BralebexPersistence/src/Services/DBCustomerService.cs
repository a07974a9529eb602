/*
 * Writes a customer and its shipping addresses together. InternalSaveAsync reduces the navigation
 * objects to ids, writes the customer row, and then SyncCustomerAddressesAsync brings the stored
 * addresses into line with the given list. All of this runs in one transaction unless the caller
 * already holds one. The created or updated event is raised once the save has returned, and the
 * lookups by code and by VAT number go straight to the customer repository.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Saves a customer together with its addresses in one transaction and finds customers by code or
/// VAT number.
/// </summary>
public class DBCustomerService : DBBaseEntityService<Customer, CustomerFilter>, ICustomerService
{
    private readonly ICustomerRepository _customerRepository;
    /// <summary>
    /// Used by SyncCustomerAddressesAsync to reconcile the addresses after the customer row has its
    /// Id.
    /// </summary>
    private readonly ICustomerShippingAddressRepository _customerAddressRepository;

    public DBCustomerService(AppDbContext dbContext, ICustomerRepository customerRepository,
        ICustomerShippingAddressRepository customerAddressRepository, IEntityEventStore entityEventStore)
        : base(dbContext, customerRepository, entityEventStore)
    {
        _customerRepository = customerRepository;
        _customerAddressRepository = customerAddressRepository;
    }

    public async Task<Customer?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _customerRepository.FindByAsync(x => x.Code, code, includes);
    }

    public async Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
    {
        return await _customerRepository.FindByAsync(x => x.VatNumber, vatNumber, includes);
    }

    public override async Task<Guid> AddAsync(Customer customer)
    {
        Guid result = await InternalSaveAsync(customer);
        // Raised only after InternalSaveAsync returns, so a save that throws raises no event.
        await _entityEventStore.RaiseBestEffort(new EntityCreatedEvent<Customer, Guid>(result));
        return result;
    }

    public override async Task<Guid> UpdateAsync(Customer customer)
    {
        Guid result = await InternalSaveAsync(customer);
        await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<Customer, Guid>(result));
        return result;
    }

    /// <summary>
    /// The addresses are taken off the customer so only its own row is written, then brought into
    /// line with the given list once the customer has its Id. A transaction is opened only when
    /// none is active.
    /// </summary>
    private async Task<Guid> InternalSaveAsync(Customer customer)
    {
        // Only CountryId is kept, so the customer save goes by the key and not by the attached
        // Country object.
        if (customer.Country != null)
        {
            customer.CountryId = customer.Country.Id;
            customer.Country = null;
        }

        using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        // When the caller already has a transaction, transaction is null here. This method then
        // neither commits nor rolls back, and the caller's transaction decides the outcome.
        try
        {
            List<CustomerAddress> customerAddresses = customer.CustomerAddresses ?? [];
            // Cleared before the customer is written so its own save leaves the addresses alone.
            // They are written afterwards, once the customer's Id is known.
            customer.CustomerAddresses = null;

            // A customer with no Id is added, which gives it one; a customer with an Id is
            // updated.
            if (!customer.Id.HasValue)
            {
                customer = await _customerRepository.AddAsync(customer);
            }
            else
            {
                customer = await _customerRepository.UpdateAsync(customer);
            }

            await SyncCustomerAddressesAsync(customer, customerAddresses);

            if (transaction != null)
            {
                await transaction.CommitAsync();
            }

            return customer.Id!.Value;
        }
        catch
        {
            if (transaction != null)
            {
                await transaction.RollbackAsync();
            }

            // The rollback happens only for a transaction opened here, and the exception is
            // rethrown either way.
            throw;
        }
    }

    /// <summary>
    /// Addresses without an Id are added, those with an Id are updated, and stored addresses whose
    /// Id is not in the list are deleted.
    /// </summary>
    private async Task SyncCustomerAddressesAsync(Customer customer, List<CustomerAddress> customerAddresses)
    {
        Guid customerId = customer.Id!.Value;
        List<CustomerAddress> currentAddresses = await _customerAddressRepository.GetByAsync(x => x.CustomerId, customerId);

        // Addresses without an Id are new, so they never match a stored row and are never kept by
        // this set.
        HashSet<Guid> keptIds = customerAddresses.Where(x => x.Id.HasValue).Select(x => x.Id!.Value).ToHashSet();

        // Example: stored A, B and C, given A, C and one new address. B is deleted, A and C are
        // updated, and the new one is added. An empty list deletes every stored address.
        foreach (CustomerAddress address in currentAddresses.Where(x => !keptIds.Contains(x.Id!.Value)))
        {
            await _customerAddressRepository.DeleteAsync(address);
        }

        foreach (CustomerAddress address in customerAddresses)
        {
            // Each address is tied to this customer and stripped of its Customer and Country
            // objects before it is written.
            address.CustomerId = customerId;
            address.Customer = null;

            if (address.Country != null)
            {
                address.CountryId = address.Country.Id;
                address.Country = null;
            }

            if (!address.Id.HasValue)
            {
                await _customerAddressRepository.AddAsync(address);
            }
            else
            {
                await _customerAddressRepository.UpdateAsync(address);
            }
        }
    }
}
