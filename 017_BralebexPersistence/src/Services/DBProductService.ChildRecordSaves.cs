/*
 * Saves a product's child records through their own repositories: egg-size mappings,
 * handling-unit-type mappings, packagings with their lines, suppliers and units of measure. Each
 * method copies the Id of an attached navigation object into its key field where it does so, then
 * nulls the navigation so only keys are sent. It then adds the record when Id is null, updates it
 * otherwise, and returns the repository's result. Packaging saves detach the lines first and pass
 * them afterwards to SynchronizeProductPackagingLinesAsync. No method here reads the filter
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq.Expressions;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Filters;
using Bralebex.Core.Enums;
using Bralebex.Core.Exceptions;
using Bralebex.Persistence.Repositories;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Services;

public partial class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
{
    /// <summary>
    /// EggSize is nulled without copying its Id, so the mapping is saved with whatever key it
    /// already holds, and nothing here checks that key.
    /// </summary>
    public async Task<ProductEggSizeMapping> SaveProductEggSizeMappingAsync(ProductEggSizeMapping productEggSizeMapping, ProductFilter filter = null)
    {
        // Clear reference to avoid FK conflicts
        productEggSizeMapping.EggSize = null;

        // A null Id means a new row to add, and any other value means an update. The returned
        // entity replaces the local reference.
        if (productEggSizeMapping.Id == null)
        {
            productEggSizeMapping = await _productEggSizeMappingRepository.AddAsync(productEggSizeMapping);
        }
        else
        {
            productEggSizeMapping = await _productEggSizeMappingRepository.UpdateAsync(productEggSizeMapping);
        }

        return productEggSizeMapping;
    }

    public async Task<ProductHandlingUnitTypeMapping> SaveProductHandlingUnitTypeMappingAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping, ProductFilter filter = null)
    {
        // The navigation object wins over an existing key. With HandlingUnitTypeId 3 and
        // HandlingUnitType.Id 5, the mapping is saved with 5.
        if (productHandlingUnitTypeMapping.HandlingUnitType != null)
        {
            productHandlingUnitTypeMapping.HandlingUnitTypeId = productHandlingUnitTypeMapping.HandlingUnitType.Id;
            // Clear reference to avoid FK conflicts
            productHandlingUnitTypeMapping.HandlingUnitType = null;
        }
        // The key is required either way. This check runs before UOM is handled, so on failure UOM
        // is still attached to the caller's object.
        if (productHandlingUnitTypeMapping.HandlingUnitTypeId == null) throw new ArgumentException(nameof(productHandlingUnitTypeMapping.HandlingUnitTypeId));

        if (productHandlingUnitTypeMapping.UOM != null)
        {
            productHandlingUnitTypeMapping.UOMId = productHandlingUnitTypeMapping.UOM.Id;
            // Clear reference to avoid FK conflicts
            productHandlingUnitTypeMapping.UOM = null;
        }
        if (productHandlingUnitTypeMapping.UOMId == null) throw new ArgumentException(nameof(productHandlingUnitTypeMapping.UOMId));

        if (productHandlingUnitTypeMapping.Id == null)
        {
            productHandlingUnitTypeMapping = await _productHandlingUnitTypeMappingRepository.AddAsync(productHandlingUnitTypeMapping);
        }
        else
        {
            productHandlingUnitTypeMapping = await _productHandlingUnitTypeMappingRepository.UpdateAsync(productHandlingUnitTypeMapping);
        }

        return productHandlingUnitTypeMapping;
    }

    public async Task<ProductPackaging> SaveProductPackagingAsync(ProductPackaging productPackaging, ProductFilter filter = null)
    {
        if (productPackaging.UOM != null)
        {
            productPackaging.UOMId = productPackaging.UOM.Id;
            // Clear reference to avoid FK conflicts
            productPackaging.UOM = null;
        }

        // Clear reference to avoid FK conflicts
        productPackaging.Product = null;

        // ProductId is checked after Product is cleared but is never copied from it, so the caller
        // must set the key directly.
        if (productPackaging.ProductId == null) throw new ArgumentException(nameof(productPackaging.ProductId));

        // The lines are taken out and the collection nulled before the header is saved, so the
        // repository persists only the packaging row. A null collection becomes an empty list, so
        // synchronization still runs.
        List<ProductPackagingLine> productPackagingLines = productPackaging.ProductPackagingLines ?? [];
        productPackaging.ProductPackagingLines = null;

        if (productPackaging.Id == null)
        {
            productPackaging = await _productPackagingRepository.AddAsync(productPackaging);
        }
        else
        {
            productPackaging = await _productPackagingRepository.UpdateAsync(productPackaging);
        }

        // This runs after either add or update and receives the packaging the repository returned,
        // not the input object.
        await SynchronizeProductPackagingLinesAsync(productPackaging, productPackagingLines);

        return productPackaging;
    }

    public async Task<ProductPackagingLine> SaveProductPackagingLineAsync(ProductPackagingLine productPackagingLine, ProductFilter filter = null)
    {
        // Clear references to avoid FK conflicts
        productPackagingLine.ProductPackaging = null;

        // The parent packaging key must arrive already set, because the navigation is cleared
        // first and its Id is not copied, unlike Product and UOM below.
        if (productPackagingLine.ProductPackagingId == null) throw new ArgumentException(nameof(productPackagingLine.ProductPackagingId));

        if (productPackagingLine.Product != null)
        {
            productPackagingLine.ProductId = productPackagingLine.Product.Id;
            // Clear reference to avoid FK conflicts
            productPackagingLine.Product = null;
        }
        if (productPackagingLine.ProductId == null) throw new ArgumentException(nameof(productPackagingLine.ProductId));

        if (productPackagingLine.UOM != null)
        {
            productPackagingLine.UOMId = productPackagingLine.UOM.Id;
            // Clear reference to avoid FK conflicts
            productPackagingLine.UOM = null;
        }
        if (productPackagingLine.UOMId == null) throw new ArgumentException(nameof(productPackagingLine.UOMId));

        if (productPackagingLine.Id == null)
        {
            productPackagingLine = await _productPackagingLineRepository.AddAsync(productPackagingLine);
        }
        else
        {
            productPackagingLine = await _productPackagingLineRepository.UpdateAsync(productPackagingLine);
        }

        return productPackagingLine;
    }

    public async Task<ProductSupplier> SaveProductSupplierAsync(ProductSupplier productSupplier, ProductFilter filter = null)
    {
        // Clear references to avoid FK conflicts
        productSupplier.Product = null;
        // Product and Supplier are dropped without copying their Ids, and no key is checked, so
        // ProductId and SupplierId go to the repository exactly as the caller set them.
        productSupplier.Supplier = null;

        if (productSupplier.Id == null)
        {
            productSupplier = await _productSupplierRepository.AddAsync(productSupplier);
        }
        else
        {
            productSupplier = await _productSupplierRepository.UpdateAsync(productSupplier);
        }

        return productSupplier;
    }

    public async Task<ProductUom> SaveProductUomAsync(ProductUom productUom, ProductFilter filter = null)
    {
        if (productUom.UOM != null)
        {
            productUom.UOMId = productUom.UOM.Id;
            // Clear reference to avoid FK conflicts
            productUom.UOM = null;
        }

        // Clear reference to avoid FK conflicts
        productUom.Product = null;

        // Only UOM has its Id copied, and Product is simply cleared. No key is checked here, so
        // null keys reach the repository unchanged.
        if (productUom.Id == null)
        {
            productUom = await _productUomRepository.AddAsync(productUom);
        }
        else
        {
            productUom = await _productUomRepository.UpdateAsync(productUom);
        }

        return productUom;
    }
}
