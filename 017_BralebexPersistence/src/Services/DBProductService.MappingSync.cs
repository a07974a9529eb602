/*
 * Replaces a product's stored egg-size and handling-unit-type mappings with a caller-supplied
 * list. Each method first loads the rows stored for the product. It treats incoming rows with an
 * Id as edits and rows without one as additions. It then deletes stored rows whose Id is not among
 * the edits, and finally saves the additions and edits after stamping each with the product's Id.
 * Because deletion comes first, an empty list removes every stored mapping of the product.
 */
using System.Linq.Expressions;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Services;

public partial class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
{
    public async Task UpdateProductEggSizeMappingAsync(Product product, List<ProductEggSizeMapping> productEggSizeMappings)
    {
        var oldProductEggSizeMappings = await _productEggSizeMappingRepository.GetAllAsync(filter: new ProductEggSizeMappingFilter()
        {
            ProductId = product.Id!.Value
        });

        var editProductEggSizeMappings = productEggSizeMappings.Where(r => r.Id != null).ToList();
        var addProductEggSizeMappings = productEggSizeMappings.Where(r => r.Id == null).ToList();

        // Set difference on Id: if the stored Ids are {1, 2, 3} and the edit Ids are {2}, rows 1
        // and 3 are deleted.
        var deleteProductEggSizeMappings = oldProductEggSizeMappings.ExceptBy(editProductEggSizeMappings.Select(r => r.Id), r => r.Id).ToList();

        foreach (var productEggSizeMapping in deleteProductEggSizeMappings)
            await _productEggSizeMappingRepository.DeleteAsync(productEggSizeMapping);

        foreach (var productEggSizeMapping in addProductEggSizeMappings)
        {
            // ProductId is overwritten on every added or edited row, so each saved row is tied to
            // this product whatever the caller set.
            productEggSizeMapping.ProductId = product.Id!;
            await SaveProductEggSizeMappingAsync(productEggSizeMapping);
        }

        foreach (var productEggSizeMapping in editProductEggSizeMappings)
        {
            productEggSizeMapping.ProductId = product.Id!;
            await SaveProductEggSizeMappingAsync(productEggSizeMapping);
        }
    }

    public async Task UpdateProductHandlingUnitTypeMappingAsync(Product product, List<ProductHandlingUnitTypeMapping> recordsToSync)
    {
        // The whole list is rejected before anything is read or deleted if two rows share a
        // handling unit type and quantity, for example two rows of type 5 with quantity 10.
        if (recordsToSync.GroupBy(p => new { p.HandlingUnitTypeId, p.Quantity }).Any(g => g.Count() > 1))
        {
            throw new InvalidOperationException("Quantidade repetida.");
        }

        var oldRecords = await _productHandlingUnitTypeMappingRepository.GetAllAsync(filter: new ProductHandlingUnitTypeMappingFilter()
        {
            ProductId = product.Id!.Value
        });

        var editRecords = recordsToSync.Where(r => r.Id != null).ToList();
        var addRecords = recordsToSync.Where(r => r.Id == null).ToList();

        // Stored rows whose Id is absent from the edited rows are removed, using the same rule as
        // the egg-size sync.
        var deletedRecords = oldRecords.ExceptBy(editRecords.Select(r => r.Id),
            r => r.Id).ToList();

        foreach (var record in deletedRecords)
            await _productHandlingUnitTypeMappingRepository.DeleteAsync(record);

        foreach (var record in addRecords)
        {
            record.ProductId = product.Id!;
            await SaveProductHandlingUnitTypeMappingAsync(record);
        }

        foreach (var record in editRecords)
        {
            record.ProductId = product.Id!;
            await SaveProductHandlingUnitTypeMappingAsync(record);
        }
    }
}
