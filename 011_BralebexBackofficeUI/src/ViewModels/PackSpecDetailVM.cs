using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a pack specification.
/// </summary>
public partial class PackSpecDetailVM : EntityDetailVM<PackSpec>
{
    private readonly IPackSpecService _service = ServiceLocator.GetRequiredService<IPackSpecService>();

    public PackSpecDetailVM(Guid? packSpecId = null)
    {
        _ = LoadAsync(packSpecId);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<PackSpec?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(PackSpec entity) => _service.SaveAsync(entity);
}
