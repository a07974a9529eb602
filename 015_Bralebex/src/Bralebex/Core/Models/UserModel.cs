/*
 * Wraps a User entity for editing account fields and flags, writing each one through SetProperty
 * into the entity. It also mirrors the user-role links into an observable collection, and the role
 * lists are derived from that collection.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

public class UserModel : BaseEntityModel<User>
{
	public UserModel() : this(new User()) { }

	public ObservableCollection<UserRole> UserRoles { get; } = new();

	public UserModel(User entity) : base(entity)
	{
		// Makes sure the entity has a collection before SyncCollection reads it.
		_entity.UserRoles ??= new();
		SyncCollection(_entity.UserRoles, UserRoles);
	}

	public Guid? Id => _entity.Id;

	public string Username
	{
		get => _entity.Username;
		set => SetProperty(_entity.Username, value, _entity, (u, n) => u.Username = n);
	}

	public string Name
	{
		get => _entity.Name;
		set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
	}

	public string Email
	{
		get => _entity.Email;
		set => SetProperty(_entity.Email, value, _entity, (u, n) => u.Email = n);
	}

	public string Password
	{
		get => _entity.Password;
		set => SetProperty(_entity.Password, value, _entity, (u, n) => u.Password = n);
	}

	public string PinCode
	{
		get => _entity.PinCode;
		set => SetProperty(_entity.PinCode, value, _entity, (u, n) => u.PinCode = n);
	}

	public bool IsActive
	{
		get => _entity.IsActive;
		set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
	}

	public bool IsSuperAdmin
	{
		get => _entity.IsSuperAdmin;
		set => SetProperty(_entity.IsSuperAdmin, value, _entity, (u, n) => u.IsSuperAdmin = n);
	}

	public bool IsSystemUser
	{
		get => _entity.IsSystemUser;
		set => SetProperty(_entity.IsSystemUser, value, _entity, (u, n) => u.IsSystemUser = n);
	}

	/// <summary>
	/// Skips links whose Role is null and builds a new list on each read.
	/// </summary>
	public List<Role> Roles => UserRoles.Where(rp => rp.Role != null).Select(rp => rp.Role!).ToList();

	/// <summary>
	/// Filters Roles by IsActive. Three links, one with a null Role and one with an inactive role,
	/// give two Roles and one ActiveRole.
	/// </summary>
	public List<Role> ActiveRoles => Roles.Where(r => r.IsActive).ToList();
}
