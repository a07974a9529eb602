/*
 * Wraps a bill of materials so edits write straight into the entity and set IsChanged. Lines holds
 * one BOMLineModel per entity line, and adding, removing or replacing models in it changes the
 * entity's line list too.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a bill of materials and its lines.
/// </summary>
public class BOMModel : BaseEntityModel<BOM, BOMModel>, IFactory<BOM, BOMModel>
{
    public BOMModel() : this(new BOM()) { }

    public ObservableCollection<BOMLineModel> Lines { get; } = [];

    public BOMModel(BOM bom) : base(bom)
    {
        // A missing list is replaced by an empty one first, so the collection has an entity list
        // to write its changes into.
        bom.Lines ??= [];
        SyncCollection(bom.Lines, Lines);
    }

    public static BOMModel New(BOM e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public int BaseQuantity
    {
        get => _entity.BaseQuantity;
        set => SetProperty(_entity.BaseQuantity, value, _entity, (u, n) => u.BaseQuantity = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
}
