using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits an egg producer site. A new site takes the producer type given; in fast mode
/// (creating a site from another screen) the window closes with the new site's id.
/// </summary>
public partial class EggProducerSiteDetailVM : EntityDetailVM<EggProducerSite>
{
    private readonly IEggProducerSiteService _service = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
    private readonly IEggProductionSystemService _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();

    public bool Fast { get; }

    public event Action<bool, Guid?>? RequestClose;

    [ObservableProperty]
    private List<EggProductionSystem> eggProductionSystems = [];

    public EggProducerTypeCode[] EggProducerTypeCodes { get; } = Enum.GetValues<EggProducerTypeCode>();

    public EggProducerSiteDetailVM(Guid? eggProducerSiteId = null, EggProducerTypeCode? eggProducerTypeCode = null, bool fast = false)
    {
        Fast = fast;
        if (eggProducerTypeCode is EggProducerTypeCode typeCode)
            Entity.EggProducerTypeCode = typeCode;

        _ = InitializeAsync(eggProducerSiteId);
    }

    private async Task InitializeAsync(Guid? eggProducerSiteId)
    {
        try
        {
            EggProductionSystems = await _eggProductionSystemService.GetAllAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }

        await LoadAsync(eggProducerSiteId);
    }

    protected override void Close(bool saved) => RequestClose?.Invoke(saved, saved ? Entity.Id : null);

    protected override async Task<EggProducerSite?> FindAsync(Guid id) => await _service.FindByIdAsync(id, EggProducerSiteUtil.EditIncludes);

    protected override Task<Guid> SaveEntityAsync(EggProducerSite entity)
    {
        // The production system is picked by id; a loaded one would win over the pick on save.
        entity.EggProductionSystem = null;
        return _service.SaveAsync(entity);
    }
}
