/*
 * Wraps a packing specification level so its level number can be bound and edited, with each
 * change written straight to the entity; New lets generic factory code build the wrapper.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a level of a packing specification.
/// </summary>
public class PackSpecLevelModel : BaseEntityModel<PackSpecLevel, PackSpecLevelModel>, IFactory<PackSpecLevel, PackSpecLevelModel>
{
    public PackSpecLevelModel() : this(new PackSpecLevel()) { }

    public PackSpecLevelModel(PackSpecLevel packSpecLevel) : base(packSpecLevel) { }

    public static PackSpecLevelModel New(PackSpecLevel e) => new(e);

    public Guid? Id => _entity.Id;

    public int LevelNumber
    {
        get => _entity.LevelNumber;
        set => SetProperty(_entity.LevelNumber, value, _entity, (u, n) => u.LevelNumber = n);
    }
}
