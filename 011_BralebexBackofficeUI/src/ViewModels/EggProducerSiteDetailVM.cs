using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits an egg producer site. A new site takes the producer type given; in fast mode
/// (creating a site from another screen) the window closes with the new site's id.
/// </summary>
public partial class EggProducerSiteDetailVM : EntityDetailVM<EggProducerSite>
{
    private readonly IEggProducerSiteService _service = ServiceLocator.GetRequiredService<IEggProducerSiteService>();

    public bool Fast { get; }

    public event Action<bool, Guid?>? RequestClose;

    public EggProducerSiteDetailVM(Guid? eggProducerSiteId = null, EggProducerTypeCode? eggProducerTypeCode = null, bool fast = false)
    {
        Fast = fast;
        if (eggProducerTypeCode is EggProducerTypeCode typeCode)
            Entity.EggProducerTypeCode = typeCode;

        _ = LoadAsync(eggProducerSiteId);
    }

    protected override void Close(bool saved) => RequestClose?.Invoke(saved, saved ? Entity.Id : null);

    protected override async Task<EggProducerSite?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(EggProducerSite entity) => _service.SaveAsync(entity);
}
