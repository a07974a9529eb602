/*
 * Edits a role's permissions as checkboxes grouped by area. All the areas and permissions are
 * built once, when the object is created. Loading a role ticks the permissions whose codes it
 * holds, and saving replaces the role's permission rows with the ticked ones.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a role and its permissions, shown by area and ticked when the role has them.
/// </summary>
public partial class RoleDetailVM : EntityDetailVM<Role>
{
    private readonly IRoleService _service = ServiceLocator.GetRequiredService<IRoleService>();

    /// <summary>
    /// This is built in a field initializer, before the constructor starts loading, so FindAsync
    /// always has models to tick.
    /// </summary>
    public List<PermissionAreaModel> PermissionAreas { get; } = PermissionArea.List().Select(area =>
    {
        var model = new PermissionAreaModel(area);
        foreach (var permission in Permission.List(area.Code))
            model.Permissions.Add(new PermissionModel(permission));
        return model;
    }).ToList();

    public RoleDetailVM(Guid? roleId = null)
    {
        _ = LoadAsync(roleId);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Role?> FindAsync(Guid id)
    {
        var role = await _service.FindByIdAsync(id, RoleUtil.EditIncludes);
        // A role that is not found, or that has no permission rows, gives an empty set, so every
        // permission is left unticked.
        var codes = role?.RolePermissions?.Select(rp => rp.PermissionCode).ToHashSet() ?? [];
        foreach (var permission in PermissionAreas.SelectMany(a => a.Permissions))
            permission.IsSelected = codes.Contains(permission.Code);
        return role;
    }

    protected override Task<Guid> SaveEntityAsync(Role entity)
    {
        // The whole list is rebuilt from the ticks, so an unticked permission is dropped from the
        // role when it is saved.
        entity.RolePermissions = PermissionAreas.SelectMany(a => a.Permissions)
            .Where(p => p.IsSelected)
            .Select(p => new RolePermission { RoleId = entity.Id ?? Guid.Empty, PermissionCode = p.Code })
            .ToList();
        return _service.SaveAsync(entity);
    }
}
