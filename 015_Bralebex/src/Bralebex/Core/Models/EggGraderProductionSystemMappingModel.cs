using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over the code an egg grader uses for an egg production system.
/// </summary>
public class EggGraderProductionSystemMappingModel : BaseEntityModel<EggGraderProductionSystemMapping, EggGraderProductionSystemMappingModel>, IFactory<EggGraderProductionSystemMapping, EggGraderProductionSystemMappingModel>
{
    public EggGraderProductionSystemMappingModel() : this(new EggGraderProductionSystemMapping()) { }

    public EggGraderProductionSystemMappingModel(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) : base(eggGraderProductionSystemMapping)
    {
        EggProductionSystemName = eggGraderProductionSystemMapping.EggProductionSystem?.Name ?? string.Empty;
    }

    public static EggGraderProductionSystemMappingModel New(EggGraderProductionSystemMapping e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? EggProductionSystemId
    {
        get => _entity.EggProductionSystemId;
        set => SetProperty(_entity.EggProductionSystemId, value, _entity, (u, n) => u.EggProductionSystemId = n);
    }

    /// <summary>
    /// Name of the production system, for display; the entity keeps only the id.
    /// </summary>
    public string EggProductionSystemName { get; set; }

    public string? EggGraderStringId
    {
        get => _entity.EggGraderStringId;
        set => SetProperty(_entity.EggGraderStringId, value, _entity, (u, n) => u.EggGraderStringId = n!);
    }
}
