/*
 * Wraps the mapping between a product and an egg grader product. Setting either navigation also
 * sets its id, or null when the navigation is cleared. The ids have private setters, so they
 * change only through the navigations.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over the mapping of a product to the egg grader's own product.
/// </summary>
public class EggGraderProductMappingModel : BaseEntityModel<EggGraderProductMapping, EggGraderProductMappingModel>, IFactory<EggGraderProductMapping, EggGraderProductMappingModel>
{
    public EggGraderProductMappingModel() : this(new EggGraderProductMapping()) { }

    public EggGraderProductMappingModel(EggGraderProductMapping eggGraderProductMapping) : base(eggGraderProductMapping) { }

    public static EggGraderProductMappingModel New(EggGraderProductMapping e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Guid? EggGraderProductId { get => _entity.EggGraderProductId; private set => SetProperty(_entity.EggGraderProductId, value, _entity, (u, n) => u.EggGraderProductId = n); }

    public Product? Product
    {
        get => _entity.Product;
        // The navigation is stored first and the id second, so anything reacting to ProductId
        // finds the new Product already in place.
        set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; }
    }

    public EggGraderProduct? EggGraderProduct
    {
        get => _entity.EggGraderProduct;
        set { SetProperty(_entity.EggGraderProduct, value, _entity, (u, n) => u.EggGraderProduct = n); EggGraderProductId = value?.Id; }
    }
}
