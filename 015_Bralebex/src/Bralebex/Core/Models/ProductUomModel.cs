/*
 * Wraps a product unit-of-measure entity in the same way: getters read the entity, and setters go
 * through SetProperty with a lambda that writes the field. New and the parameterless constructor
 * create a model over an existing entity or a fresh one. Assigning Product sets ProductId from its
 * Id, then sets UOM to the product's UOM, which in turn sets UOMId. A null product clears all
 * four.
 */
namespace Bralebex.Core.Models;

public class ProductUomModel(Entities.ProductUom productUom) : BaseEntityModel<Entities.ProductUom, ProductUomModel>(productUom), IFactory<Entities.ProductUom, ProductUomModel> {
    public ProductUomModel() : this(new Entities.ProductUom()) {}

    public static ProductUomModel New(Entities.ProductUom e) => new(e);

    public Guid? Id => _entity.Id;
    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

    public decimal ToBaseFactor {
        get => _entity.ToBaseFactor;
        set => SetProperty(_entity.ToBaseFactor, value, _entity, (u, n) => u.ToBaseFactor = n);
    }
    public bool UseInSales {
        get => _entity.UseInSales;
        set => SetProperty(_entity.UseInSales, value, _entity, (u, n) => u.UseInSales = n);
    }
    public bool UseInPurchase {
        get => _entity.UseInPurchase;
        set => SetProperty(_entity.UseInPurchase, value, _entity, (u, n) => u.UseInPurchase = n);
    }
    public bool AutoPack {
        get => _entity.AutoPack;
        set => SetProperty(_entity.AutoPack, value, _entity, (u, n) => u.AutoPack = n);
    }

    public Entities.Product Product {
        get => _entity.Product;
        set {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            ProductId = value?.Id;
            // This overwrites any UOM chosen earlier with the product's own UOM. To keep a
            // different unit, assign UOM after Product.
            UOM = value?.UOM;
        }
    }
    public Entities.UOM UOM {
        get => _entity.UOM;
        set {
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
            UOMId = value?.Id;
        }
    }
}
