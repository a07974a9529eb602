/*
 * Declares single-product lookups on top of the shared filtered repository contract; each takes an
 * optional includes array that defaults to null.
 */
using System;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Persistence.Interfaces;

public interface IProductRepository : IBaseEntityRepository<Product, ProductFilter>
{
    Task<Product> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[] includes = null);

    Task<Product> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[] includes = null);
    
    /// <summary>
    /// Unlike the other two lookups, this one takes no supplier id.
    /// </summary>
    Task<Product> FindByPackagingGTINAsync(string gtin, string[] includes = null);
}
