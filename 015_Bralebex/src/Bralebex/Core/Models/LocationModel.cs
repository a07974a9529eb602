/*
 * Wraps a Location entity as a bindable model. Each scalar property reads straight from the
 * wrapped entity and writes through the base SetProperty, passing the old value, the new value,
 * the entity and a setter lambda. The constructor links the entity's Children and Terminals lists
 * to two observable collections by calling SyncCollection. The four foreign-key ids have private
 * setters. They change only when the matching navigation property is assigned, so each id follows
 * the object it points to.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

public class LocationModel : BaseEntityModel<Location, LocationModel>, IFactory<Location, LocationModel>
{
    /// <summary>
    /// Chains to the entity constructor with a fresh Location, so even a blank model always has an
    /// entity and two linked collections.
    /// </summary>
    public LocationModel() : this(new Location()) { }

    /// <summary>
    /// Child locations, i.e. locations that have this one as their parent.
    /// </summary>
    public ObservableCollection<LocationModel> Children { get; } = new ObservableCollection<LocationModel>();

    /// <summary>
    /// Terminals that are at this location.
    /// </summary>
    public ObservableCollection<TerminalModel> Terminals { get; } = new ObservableCollection<TerminalModel>();

    /// <summary>
    /// Children and Terminals come from property initializers, which run before this body, so both
    /// collections exist when SyncCollection is called.
    /// </summary>
    public LocationModel(Location location)
        : base(location)
    {
        // A null list is replaced on the entity itself before linking, so SyncCollection never
        // receives null, and the entity and model start from the same list instance.
        location.Children ??= new List<Location>();
        SyncCollection(location.Children, Children);

        location.Terminals ??= new List<Terminal>();
        SyncCollection(location.Terminals, Terminals);
    }

    /// <summary>
    /// Static factory required by IFactory, which lets generic code build a model from an entity
    /// without calling the constructor directly.
    /// </summary>
    public static LocationModel New(Location e)
    {
        return new LocationModel(e);
    }

    /// <summary>
    /// Read-only, because the model never assigns the entity's key.
    /// </summary>
    public Guid? Id => _entity.Id;
    public string? Name { get => _entity.Name; set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n); }
    public string? Code { get => _entity.Code; set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n); }
    /// <summary>
    /// Private so ParentId cannot drift from Parent; the Parent setter is the only writer.
    /// </summary>
    public Guid? ParentId { get => _entity.ParentId; private set => SetProperty(_entity.ParentId, value, _entity, (u, n) => u.ParentId = n); }
    public Guid? TypeId { get => _entity.TypeId; private set => SetProperty(_entity.TypeId, value, _entity, (u, n) => u.TypeId = n); }
    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
    public bool CanReceiveEggs
    {
        get => _entity.CanReceiveEggs;
        set => SetProperty(_entity.CanReceiveEggs, value, _entity, (u, n) => u.CanReceiveEggs = n);
    }
    public bool CanStoreFinishedProducts
    {
        get => _entity.CanStoreFinishedProducts;
        set => SetProperty(_entity.CanStoreFinishedProducts, value, _entity, (u, n) => u.CanStoreFinishedProducts = n);
    }
    public bool CanSupplyProductionComponents
    {
        get => _entity.CanSupplyProductionComponents;
        set => SetProperty(_entity.CanSupplyProductionComponents, value, _entity, (u, n) => u.CanSupplyProductionComponents = n);
    }
    public Guid? EggProducerSiteId { get => _entity.EggProducerSiteId; private set => SetProperty(_entity.EggProducerSiteId, value, _entity, (u, n) => u.EggProducerSiteId = n); }
    public string? PackingCentreCode
    {
        get => _entity.PackingCentreCode;
        set => SetProperty(_entity.PackingCentreCode, value, _entity, (u, n) => u.PackingCentreCode = n);
    }
    public string? PackingCentreAltCode
    {
        get => _entity.PackingCentreAltCode;
        set => SetProperty(_entity.PackingCentreAltCode, value, _entity, (u, n) => u.PackingCentreAltCode = n);
    }
    public string? Address
    {
        get => _entity.Address;
        set => SetProperty(_entity.Address, value, _entity, (u, n) => u.Address = n);
    }
    public string? City
    {
        get => _entity.City;
        set => SetProperty(_entity.City, value, _entity, (u, n) => u.City = n);
    }
    public string? PostalCode
    {
        get => _entity.PostalCode;
        set => SetProperty(_entity.PostalCode, value, _entity, (u, n) => u.PostalCode = n);
    }
    public Guid? CountryId { get => _entity.CountryId; private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n); }
    public bool IsVirtual
    {
        get => _entity.IsVirtual;
        set => SetProperty(_entity.IsVirtual, value, _entity, (u, n) => u.IsVirtual = n);
    }
    public string? Gln
    {
        get => _entity.Gln;
        set => SetProperty(_entity.Gln, value, _entity, (u, n) => u.Gln = n);
    }



    /// <summary>
    /// Writes the navigation first, then copies its key. For example, assigning a Location whose Id
    /// is g sets ParentId to g, and assigning null clears both.
    /// </summary>
    public Location? Parent
    {
        get => _entity.Parent;
        set
        {
            SetProperty(_entity.Parent, value, _entity, (u, n) => u.Parent = n);
            ParentId = value?.Id;
        }
    }

    /// <summary>
    /// Same pattern as Parent: TypeId is derived from the assigned LocationType, or becomes null
    /// when Type is set to null.
    /// </summary>
    public LocationType? Type
    {
        get => _entity.Type; set
        {
            SetProperty(_entity.Type, value, _entity, (u, n) => u.Type = n);
            TypeId = value?.Id;
        }
    }
    /// <summary>
    /// Keeps EggProducerSiteId in step with the assigned site; null clears both.
    /// </summary>
    public EggProducerSite? EggProducerSite
    {
        get => _entity.EggProducerSite;
        set
        {
            SetProperty(_entity.EggProducerSite, value, _entity, (u, n) => u.EggProducerSite = n);
            EggProducerSiteId = value?.Id;
        }
    }
    /// <summary>
    /// CountryId is taken from the assigned Country, or cleared when Country is set to null.
    /// </summary>
    public Country? Country
    {
        get => _entity.Country; set
        {
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            CountryId = value?.Id;
        }
    }
}
