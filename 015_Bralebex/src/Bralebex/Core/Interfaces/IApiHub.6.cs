/*
 * Adds six asynchronous product lookups to the hub contract. Each takes one or two keys plus an
 * array of excluded search properties.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Every lookup returns a nullable product, so callers must handle a missing match.
    /// </summary>
    Task<Product?> Product_FindByIdAsync(Guid entityId, string[] searchExcludedProperties);

    Task<Product?> Product_FindByReferenceAsync(string reference, string[] searchExcludedProperties);

    Task<Product?> Product_FindByBarcodeAsync(string barcode, string[] searchExcludedProperties);

    /// <summary>
    /// Both supplier lookups need the supplier Guid and also the supplier's own code.
    /// </summary>
    Task<Product?> Product_FindBySupplierReferenceAsync(Guid supplierId, string supplierReference, string[] searchExcludedProperties);

    Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string supplierGTIN, string[] searchExcludedProperties);

    Task<Product?> Product_FindByPackagingGTINAsync(string packagingGTIN, string[] searchExcludedProperties);
}
