/*
 * Persists products through the generic entity base service, names the related properties to load
 * with each product, and raises an update event after each save that completes without throwing.
 */
using System.Linq.Expressions;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events;
using Bralebex.Events.Events;
using LinqKit;

namespace Bralebex.Persistence.Services;

public class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
{
    public DBProductService(
        PT_DB db,
        IEntityEventStore<Product, Guid> productEventStore,
        TextProvider textProvider) : base(db, productEventStore, textProvider) => PrepareData();

    private void PrepareData()
    {
    }

    protected override IEnumerable<Expression<Func<Product, object>>> IncludeProperties
    {
        get
        {
            yield return p => p.Extensions;
            yield return p => p.Stock;
            yield return p => p.SubProducts;
            yield return p => p.Dimensions;
        }
    }

    /// <summary>
    /// Because this uses new rather than override, calls made through a base-class reference skip
    /// this method and raise no event.
    /// </summary>
    public new async Task<Guid> SaveAsync(Product product)
    {
        Guid result = await InternalSaveAsync(product);
        // The event carries only the saved id. If InternalSaveAsync throws, this line is never
        // reached.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(result));
        return result;
    }
}
