/*
 * Wraps a customer so Name edits write into the entity and set IsChanged, and keeps
 * CustomerAddresses, one CustomerAddressModel per address, in step with the entity's address list.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a Customer with its addresses as models.
/// </summary>
public class CustomerModel : BaseEntityModel<Customer, CustomerModel>, IFactory<Customer, CustomerModel>
{
    public CustomerModel() : this(new Customer()) { }

    public ObservableCollection<CustomerAddressModel> CustomerAddresses { get; } = [];

    public CustomerModel(Customer customer) : base(customer)
    {
        // Ensures the entity has a list for the collection to mirror; a customer loaded without
        // addresses starts with an empty one.
        customer.CustomerAddresses ??= [];
        SyncCollection(customer.CustomerAddresses, CustomerAddresses);
    }

    public static CustomerModel New(Customer e) => new(e);

    public Guid? Id => _entity.Id;

    public string? Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
}
