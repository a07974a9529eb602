/*
 * Wraps a Role entity, mirrors its role-permission links into an observable collection and derives
 * the permission list from either the all-permissions flag or those links.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using System.Linq;

namespace Bralebex.Core.Models;

public class RoleModel : BaseEntityModel<Role>
{
	public RoleModel() : this(new Role()) { }

	public ObservableCollection<RolePermission> RolePermissions { get; } = new();

	public RoleModel(Role entity) : base(entity)
	{
		// Gives the entity an empty collection when it has none, so SyncCollection never gets
		// null.
		_entity.RolePermissions ??= new();
		SyncCollection(_entity.RolePermissions, RolePermissions);
	}

	public Guid? Id => _entity.Id;

	public string Name
	{
		get => _entity.Name;
		set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
	}

	public bool IsActive
	{
		get => _entity.IsActive;
		set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
	}

	public bool IsSystemRole
	{
		get => _entity.IsSystemRole;
		set => SetProperty(_entity.IsSystemRole, value, _entity, (u, n) => u.IsSystemRole = n);
	}

	public bool HasAllPermissions
	{
		get => _entity.HasAllPermissions;
		set => SetProperty(_entity.HasAllPermissions, value, _entity, (u, n) => u.HasAllPermissions = n);
	}

	/// <summary>
	/// Built anew on each read. When HasAllPermissions is true the links are ignored and
	/// Permission.List() is returned; otherwise each link yields its Permission, in link order.
	/// </summary>
	public List<Permission> Permissions => HasAllPermissions
		? Permission.List()
		: RolePermissions.Select(rp => rp.Permission).ToList();
}
