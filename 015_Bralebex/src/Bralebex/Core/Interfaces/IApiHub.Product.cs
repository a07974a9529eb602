using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    #region Queries

    /// <summary>
    /// Get a product by its reference name.
    /// </summary>
    /// <param name="reference">The product reference name.</param>
    /// <param name="includes">The navigations that should be included with the product.</param>
    /// <returns>The product, if found; null otherwise.</returns>
    Task<Product?> Product_FindByReferenceAsync(string reference, string[]? includes = null);

    /// <summary>
    /// Get a product by its barcode.
    /// </summary>
    /// <param name="barcode">The product barcode.</param>
    /// <param name="includes">The navigations that should be included with the product.</param>
    /// <returns>The product, if found; null otherwise.</returns>
    Task<Product?> Product_FindByBarcodeAsync(string barcode, string[]? includes = null);

    /// <summary>
    /// Get a product by its SupplierId and Reference IDs.
    /// </summary>
    /// <param name="supplierId">The supplier ID.</param>
    /// <param name="reference">The product reference name.</param>
    /// <param name="includes">The navigations that should be included with the product.</param>
    /// <returns>The product, if found; null otherwise.</returns>
    Task<Product?> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);

    /// <summary>
    /// Get a product by its Supplier GTIN.
    /// </summary>
    /// <param name="supplierId">The supplier ID.</param>
    /// <param name="gtin">The supplier GTIN.</param>
    /// <param name="includes">The navigations that should be included with the product.</param>
    /// <returns>The product, if found; null otherwise.</returns>
    Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);

    /// <summary>
    /// Get a product by its Product Packaging GTIN.
    /// </summary>
    /// <param name="gtin">The product packaging GTIN.</param>
    /// <param name="includes">The navigations that should be included with the product.</param>
    /// <returns>The product, if found; null otherwise.</returns>
    Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[]? includes = null);

    /// <summary>
    /// Get an enumerable with all products.
    /// </summary>
    /// <param name="search">The text to search for.</param>
    /// <param name="filter">The filter that should be used.</param>
    /// <param name="includes">The navigations that should be included with the products.</param>
    /// <param name="distinct">Keep only distinct entities.</param>
    /// <returns>The list of products; empty if none are found.</returns>
    Task<List<Product>> Product_GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool distinct = false);
    #endregion
}
