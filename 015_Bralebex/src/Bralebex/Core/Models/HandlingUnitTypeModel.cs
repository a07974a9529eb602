/*
 * Wraps a HandlingUnitType entity so Code, Name and IsActive read from it, and each setter passes
 * SetProperty the current value, the new one and a lambda that stores it on the entity.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

public class HandlingUnitTypeModel(HandlingUnitType handlingUnitType) : BaseEntityModel<HandlingUnitType, HandlingUnitTypeModel>(handlingUnitType), IFactory<HandlingUnitType, HandlingUnitTypeModel>
{
	public HandlingUnitTypeModel() : this(new HandlingUnitType()) { }

	/// <summary>
	/// Static factory that wraps an existing entity instead of creating one.
	/// </summary>
	public static HandlingUnitTypeModel New(HandlingUnitType e) => new(e);

	public Guid? Id => _entity.Id;

	public string Code
	{
		get => _entity.Code;
		set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
	}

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
}
