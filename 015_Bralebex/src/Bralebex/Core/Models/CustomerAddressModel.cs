/*
 * Wraps a customer address so a change to Name writes into the entity, raises PropertyChanged and
 * sets IsChanged; writing the same name again does neither.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a CustomerAddress.
/// </summary>
public class CustomerAddressModel : BaseEntityModel<CustomerAddress, CustomerAddressModel>, IFactory<CustomerAddress, CustomerAddressModel>
{
    /// <summary>
    /// A new model wraps a fresh, empty address.
    /// </summary>
    public CustomerAddressModel() : this(new CustomerAddress()) { }

    public CustomerAddressModel(CustomerAddress customerAddress) : base(customerAddress) { }

    public static CustomerAddressModel New(CustomerAddress e) => new(e);

    public Guid? Id => _entity.Id;

    public string? Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
}
