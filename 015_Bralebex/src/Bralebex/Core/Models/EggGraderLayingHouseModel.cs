/*
 * Wraps the entity that links an egg grader to a laying house location. Setting Location also sets
 * LocationId to that location's id, or to null when the location is cleared, so the two stay in
 * step.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over the link between an egg grader and a laying house location.
/// </summary>
public class EggGraderLayingHouseModel : BaseEntityModel<EggGraderLayingHouse, EggGraderLayingHouseModel>, IFactory<EggGraderLayingHouse, EggGraderLayingHouseModel>
{
    public EggGraderLayingHouseModel() : this(new EggGraderLayingHouse()) { }

    public EggGraderLayingHouseModel(EggGraderLayingHouse eggGraderLayingHouse) : base(eggGraderLayingHouse) { }

    public static EggGraderLayingHouseModel New(EggGraderLayingHouse e) => new(e);

    public Guid? Id => _entity.Id;

    /// <summary>
    /// The setter is private, so the id changes only through Location.
    /// </summary>
    public Guid? LocationId { get => _entity.LocationId; private set => SetProperty(_entity.LocationId, value, _entity, (u, n) => u.LocationId = n); }

    public Location? Location
    {
        get => _entity.Location;
        set { SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n); LocationId = value?.Id; }
    }
}
