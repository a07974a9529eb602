/*
 * Edits an existing egg size. The id is loaded at construction, and both Save and Cancel raise
 * RequestClose.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits an egg size.
/// </summary>
public partial class EggSizeDetailVM : EntityDetailVM<EggSize>
{
    private readonly IEggSizeService _service = ServiceLocator.GetRequiredService<IEggSizeService>();

    /// <summary>
    /// The id is not nullable, so this window only edits sizes that already exist. If none is
    /// found, LoadAsync falls back to a blank size.
    /// </summary>
    public EggSizeDetailVM(Guid eggSizeId)
    {
        _ = LoadAsync(eggSizeId);
    }

    public event Action? RequestClose;

    /// <summary>
    /// The saved flag is not passed on to listeners.
    /// </summary>
    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<EggSize?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(EggSize entity) => _service.SaveAsync(entity);
}
