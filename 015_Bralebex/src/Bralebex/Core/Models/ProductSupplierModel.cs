/*
 * Wraps a product-supplier entity in a model: getters read the entity directly, and setters go
 * through the base class's SetProperty, which receives the current value, the new value, the
 * entity and a lambda that writes the field. New is the factory entry point, and the parameterless
 * constructor starts from a fresh entity. Assigning Product or Supplier also copies that object's
 * Id into the matching foreign key, or null if the object is null.
 */
namespace Bralebex.Core.Models;

public class ProductSupplierModel(Entities.ProductSupplier productSupplier) : BaseEntityModel<Entities.ProductSupplier, ProductSupplierModel>(productSupplier), IFactory<Entities.ProductSupplier, ProductSupplierModel> {
    public ProductSupplierModel() : this(new Entities.ProductSupplier()) {}

    public static ProductSupplierModel New(Entities.ProductSupplier e) => new(e);

    public Guid? Id => _entity.Id;
    /// <summary>
    /// ProductId and SupplierId have private setters, so outside code changes them only by
    /// assigning Product or Supplier.
    /// </summary>
    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? SupplierId { get => _entity.SupplierId; private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n); }
    public string SupplierReference {
        get => _entity.SupplierReference;
        set => SetProperty(_entity.SupplierReference, value, _entity, (u, n) => u.SupplierReference = n);
    }
    public string GTIN {
        get => _entity.GTIN;
        set => SetProperty(_entity.GTIN, value, _entity, (u, n) => u.GTIN = n);
    }

    public Entities.Product Product {
        get => _entity.Product;
        set {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
        }
    }
    public Entities.Supplier Supplier {
        get => _entity.Supplier;
        set {
            SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n);
            SupplierId = value?.Id;
        }
    }
}
