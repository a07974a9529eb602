/*
 * Wraps a mapping that ties a product, a handling unit type and a unit of measure to a quantity.
 * Callers set the navigation objects, and each of those setters also copies the object's Id into
 * the matching foreign key, so the key and the object stay in step.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

public class ProductHandlingUnitTypeMappingModel(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) : BaseEntityModel<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingModel>(productHandlingUnitTypeMapping), IFactory<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingModel>
{
	public ProductHandlingUnitTypeMappingModel() : this(new ProductHandlingUnitTypeMapping()) { }

	public static ProductHandlingUnitTypeMappingModel New(ProductHandlingUnitTypeMapping e) => new(e);

	public Guid? Id => _entity.Id;

	public Guid? HandlingUnitTypeId
	{
		get => _entity.HandlingUnitTypeId;
		// Private, so this key changes only through the HandlingUnitType setter below.
		private set => SetProperty(_entity.HandlingUnitTypeId, value, _entity, (u, n) => u.HandlingUnitTypeId = n);
	}

	public Guid? ProductId
	{
		get => _entity.ProductId;
		private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
	}

	public Guid? UOMId
	{
		get => _entity.UOMId;
		private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n);
	}

	public decimal Quantity
	{
		get => _entity.Quantity;
		set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
	}

	public Product Product
	{
		get => _entity.Product;
		set
		{
			SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
			// Runs after the navigation write. Assigning null sets both Product and ProductId to
			// null, and assigning a Product copies its Id.
			ProductId = value?.Id;
		}
	}

	public HandlingUnitType HandlingUnitType
	{
		get => _entity.HandlingUnitType;
		set
		{
			SetProperty(_entity.HandlingUnitType, value, _entity, (u, n) => u.HandlingUnitType = n);
			HandlingUnitTypeId = value?.Id;
		}
	}

	public UOM UOM
	{
		get => _entity.UOM;
		set
		{
			SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
			UOMId = value?.Id;
		}
	}
}
