using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a user and the roles it has.
/// </summary>
public partial class UserDetailVM : EntityDetailVM<User>
{
    private readonly IUserService _service = ServiceLocator.GetRequiredService<IUserService>();
    private readonly IRoleService _roleService = ServiceLocator.GetRequiredService<IRoleService>();

    /// <summary>Every role, ticked when the user has it.</summary>
    [ObservableProperty]
    private List<SelectableItem<Role>> roles = [];

    public UserDetailVM(Guid? userId = null)
    {
        _ = InitializeAsync(userId);
    }

    /// <summary>
    /// The roles are read before the user, so a save never goes without the user's roles.
    /// </summary>
    private async Task InitializeAsync(Guid? userId)
    {
        var roles = await _roleService.GetAllAsync();
        await LoadAsync(userId);
        var userRoles = Entity.UserRoles ?? [];
        Roles = roles
            .Select(r => new SelectableItem<Role>(r, userRoles.Any(ur => ur.RoleId == r.Id), true))
            .ToList();
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<User?> FindAsync(Guid id) => await _service.FindByIdAsync(id, UserUtil.EditIncludes);

    /// <summary>
    /// A PIN that another user already has is refused, since a PIN names the user who logs in
    /// with it.
    /// </summary>
    protected override async Task<Guid> SaveEntityAsync(User entity)
    {
        if (!string.IsNullOrEmpty(entity.PinCode) && await _service.PinCodeExistsAsync(entity.PinCode, entity.Id))
            throw new InvalidOperationException("O PIN indicado já pertence a outro utilizador.");

        entity.UserRoles = Roles.Where(r => r.IsSelected)
            .Select(r => new UserRole { UserId = entity.Id ?? Guid.Empty, RoleId = r.Item.Id!.Value })
            .ToList();
        return await _service.SaveAsync(entity);
    }
}
