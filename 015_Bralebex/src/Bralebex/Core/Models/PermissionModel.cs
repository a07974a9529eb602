/*
 * Read-only views over permission areas and permissions, where each permission model adds a
 * selection flag that lives only in the model.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Models;

public class PermissionAreaModel : BaseEntityModel<PermissionArea>
{
	public ObservableCollection<PermissionModel> Permissions { get; } = new();

	public PermissionAreaModel(PermissionArea entity) : base(entity)
	{
	}

	public string Name => _entity.Name;
}

public partial class PermissionModel : BaseEntityModel<Permission>
{
	/// <summary>
	/// The toolkit generates an IsSelected property from this field, so the class must be partial.
	/// </summary>
	[ObservableProperty]
	private bool _isSelected;

	public PermissionModel(Permission permission) : base(permission)
	{
	}

	public string Code => _entity.Code;

	public string Name => _entity.Name;

	public string Description => _entity.Description;
}
