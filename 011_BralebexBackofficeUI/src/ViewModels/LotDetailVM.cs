using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Shows and edits a lot.
/// </summary>
public partial class LotDetailVM : EntityDetailVM<Lot>
{
    private readonly ILotService _service = ServiceLocator.GetRequiredService<ILotService>();

    public event Action? RequestClose;

    public LotDetailVM(Lot lot)
    {
        Entity = lot;
        _ = LoadAsync(lot.Id);
    }

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Lot?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Lot entity) => _service.SaveAsync(entity);
}
