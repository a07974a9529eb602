/*
 * Wraps a Carrier entity as a bindable model. Each property reads straight from the wrapped entity
 * and writes by passing the current value, the new value, the entity and an assigning lambda to
 * the base class's SetProperty. The entity comes either empty from the parameterless constructor
 * or from the caller through the other constructor or the static New. Setting a country object
 * also sets its matching id, and changing the type code also announces a change to the derived
 * CarrierType.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Core.Models;

public sealed class CarrierModel : BaseEntityModel<Carrier, CarrierModel>, IFactory<Carrier, CarrierModel>
{
    /// <summary>
    /// Builds a fresh Carrier entity so a new model has an entity to read from and write to.
    /// </summary>
    public CarrierModel() : this(new Carrier())
    {

    }

    public CarrierModel(Carrier carrier) : base(carrier)
    {

    }

    /// <summary>
    /// Factory for the IFactory contract; it passes the given entity to the constructor above.
    /// </summary>
    public static CarrierModel New(Carrier e)
    {
        return new(e);
    }

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity,
                           (u, n) => u.Code = n);
    }

    public Guid? CountryId
    {
        get => _entity.CountryId;
        // The setter is private, so within this class the id changes only through the Country
        // setter, which keeps the id and the object in step.
        private set => SetProperty(_entity.CountryId, value, _entity,
                           (u, n) => u.CountryId = n);
    }

    public string VatNumber
    {
        get => _entity.VatNumber;
        set => SetProperty(_entity.VatNumber, value, _entity,
                           (u, n) => u.VatNumber = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity,
                           (u, n) => u.Name = n);
    }

    public CarrierTypeCode CarrierTypeCode
    {
        get => _entity.CarrierTypeCode;
        set
        {
            SetProperty(_entity.CarrierTypeCode, value, _entity,
                            (u, n) => u.CarrierTypeCode = n);
            // CarrierType has no setter and is read from the entity, so listeners bound to it
            // learn of a change only through this call after the code is set.
            OnPropertyChanged(nameof(CarrierType));
        }
    }

    public string? Address
    {
        get => _entity.Address;
        set => SetProperty(_entity.Address, value, _entity,
                           (u, n) => u.Address = n);
    }

    public string? Address2
    {
        get => _entity.Address2;
        set => SetProperty(_entity.Address2, value, _entity,
                           (u, n) => u.Address2 = n);
    }

    public string? City
    {
        get => _entity.City;
        set => SetProperty(_entity.City, value, _entity,
                           (u, n) => u.City = n);
    }

    public string? PostalCode
    {
        get => _entity.PostalCode;
        set => SetProperty(_entity.PostalCode, value, _entity,
                           (u, n) => u.PostalCode = n);
    }

    public Guid? AddressCountryId
    {
        get => _entity.AddressCountryId;
        // Private for the same reason as CountryId; only the AddressCountry setter assigns it.
        private set => SetProperty(_entity.AddressCountryId, value, _entity,
                           (u, n) => u.AddressCountryId = n);
    }

    public string Phone
    {
        get => _entity.Phone;
        set => SetProperty(_entity.Phone, value, _entity,
                           (u, n) => u.Phone = n);
    }

    public string Email
    {
        get => _entity.Email;
        set => SetProperty(_entity.Email, value, _entity,
                           (u, n) => u.Email = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity,
                           (u, n) => u.IsActive = n);
    }

    public string? Gln
    {
        get => _entity.Gln;
        set => SetProperty(_entity.Gln, value, _entity,
                           (u, n) => u.Gln = n);
    }

    public Country Country
    {
        get => _entity.Country;
        set
        {
            SetProperty(_entity.Country, value, _entity,
                (u, n) => u.Country = n);
            // A null country gives a null id through the null-conditional access; a country whose
            // Id is G sets CountryId to G.
            CountryId = value?.Id;
        }
    }

    public Country? AddressCountry
    {
        get => _entity.AddressCountry;
        set
        {
            SetProperty(_entity.AddressCountry, value, _entity,
                (u, n) => u.AddressCountry = n);
            AddressCountryId = value?.Id;
        }
    }

    public Core.ValueObjects.CarrierType CarrierType => _entity.CarrierType;
}
