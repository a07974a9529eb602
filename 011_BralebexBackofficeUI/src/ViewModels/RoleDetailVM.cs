using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a role.
/// </summary>
public partial class RoleDetailVM : EntityDetailVM<Role>
{
    private readonly IRoleService _service = ServiceLocator.GetRequiredService<IRoleService>();

    public RoleDetailVM(Guid? roleId = null)
    {
        _ = LoadAsync(roleId);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Role?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Role entity) => _service.SaveAsync(entity);
}
