/*
 * Wraps an egg grader equipment entity so its name and track number can be bound and edited. Each
 * setter writes straight to the wrapped entity through SetProperty, and the static New lets
 * generic factory code build the wrapper from an entity.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over an equipment of an egg grader.
/// </summary>
public class EggGraderEquipmentModel : BaseEntityModel<EggGraderEquipment, EggGraderEquipmentModel>, IFactory<EggGraderEquipment, EggGraderEquipmentModel>
{
    /// <summary>
    /// The parameterless form starts from a new, empty entity.
    /// </summary>
    public EggGraderEquipmentModel() : this(new EggGraderEquipment()) { }

    public EggGraderEquipmentModel(EggGraderEquipment eggGraderEquipment) : base(eggGraderEquipment) { }

    public static EggGraderEquipmentModel New(EggGraderEquipment e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public int EggGraderTrack
    {
        get => _entity.EggGraderTrack;
        set => SetProperty(_entity.EggGraderTrack, value, _entity, (u, n) => u.EggGraderTrack = n);
    }
}
