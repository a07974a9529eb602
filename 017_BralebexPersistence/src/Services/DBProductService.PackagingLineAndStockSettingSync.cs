/*
 * Reconciles stored child rows with a desired list sent by the caller, for packaging lines and for
 * per-location stock settings. Each method loads the current rows for the parent, works out which
 * rows to delete, add and update, then applies these in that order through the repositories.
 * Packaging lines are matched by their own Id, and stock settings by LocationId.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.EFCore;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using LinqKit;

namespace Bralebex.Persistence.Services;

public partial class DBProductService : DBBaseEntityService<Product,ProductFilter>, IProductService
{
  /// <summary>
  /// Synchronize the line records with the entity according to the product packaging related entity
  /// </summary>
  /// <param name="productPackaging">The product packaging</param>
  /// <param name="recordsToSync">The product packaging records to synchronize</param>
  public async Task SynchronizeProductPackagingLinesAsync(ProductPackaging productPackaging, List<ProductPackagingLine> recordsToSync)
  {
    // Nullable Value throws InvalidOperationException when the packaging has no Id, so the parent
    // must already be stored before its lines are synchronized.
    List<ProductPackagingLine> productPackagingLines = await _productPackagingLineRepository.GetByAsync(x => x.ProductPackagingId, productPackaging.Id!.Value);

    // A null or empty Guid marks a line that does not exist yet. Every other line is treated as an
    // update, whether or not its Id is among the stored lines.
    List<ProductPackagingLine> recordsToAdd = recordsToSync.Where(x=>x.Id == null || x.Id == Guid.Empty).ToList();
    List<ProductPackagingLine> recordsToUpdate = recordsToSync.Where(x => x.Id != null && x.Id != Guid.Empty).ToList();
    List<Guid> updateIds = recordsToUpdate.Where(x => x.Id != null && x.Id != Guid.Empty).Select(x => x.Id!.Value).ToList();
    // Stored lines whose Id is absent from the incoming list are deleted. For example, stored
    // {1,2,3} with incoming [2, new] deletes 1 and 3, adds the new line and saves 2.
    List<ProductPackagingLine> productPackagingLinesToDelete = productPackagingLines.Where(x => !updateIds.Contains(x.Id!.Value)).ToList();

    // Remove records
    foreach(ProductPackagingLine line in productPackagingLinesToDelete)
    {
      await _productPackagingLineRepository.DeleteAsync(line);
    }

    // Add records
    foreach(ProductPackagingLine line in recordsToAdd)
    {
      // The parent Id is set on every line, so incoming lines are always tied to this packaging.
      line.ProductPackagingId = productPackaging.Id;
      await SaveProductPackagingLineAsync(line);
    }

    // Update records
    foreach (ProductPackagingLine line in recordsToUpdate)
    {
      line.ProductPackagingId = productPackaging.Id;
      await SaveProductPackagingLineAsync(line);
    }
  }

  /// <summary>
  /// Synchronize the product stock settings with the entity according to the product packaging related entity
  /// </summary>
  /// <param name="product">Product entity</param>
  /// <param name="productLocationStockSettings">The product packaging records to synchronize</param>
  public async Task SynchronizeProductLocationStockSettingsAsync(Product product, List<ProductLocationStockSetting> productLocationStockSettings)
  {
    // Nullable Value throws InvalidOperationException when the product has no Id.
    Guid productId = product.Id!.Value;

    List<ProductLocationStockSetting> combination = await _productLocationStockSettingRepository.GetByAsync(x => x.ProductId, productId );

    // Entries without a LocationId are ignored. When several entries share a location, only the
    // first one counts.
    var desiredByLocation = productLocationStockSettings
    .Where(x => x.LocationId != null)
    .GroupBy(x => x.LocationId!.Value) // key: LocationId
    .ToDictionary(g => g.Key, g => g.First());

    // Only the first stored row for each location is compared and updated.
    var currentByLocation = combination
        .Where(x => x.LocationId != null)
        .GroupBy(x => x.LocationId!.Value)
        .ToDictionary(g => g.Key, g => g.First()); // Diccionario LocationId → Entidad completa

    var desiredLocationIds = desiredByLocation.Keys.ToHashSet();
    var currentLocationIds = currentByLocation.Keys.ToHashSet();

    // For example, stored locations {A,B} and desired {B,C} delete A, add C, and update B only if
    // its minimum stock differs.
    var entitiesToDelete = combination
      .Where(x => !desiredLocationIds.Contains(x.LocationId!.Value))
      .ToList();

    var locationsToAdd = desiredLocationIds
        .Where(id => !currentLocationIds.Contains(id))
        .ToList();

    var locationsToUpdate = desiredLocationIds
        .Where(id => currentLocationIds.Contains(id))
        .ToList();

    foreach (var entity in entitiesToDelete)
        await _productLocationStockSettingRepository.DeleteAsync(entity);

    foreach (var locationId in locationsToAdd)
    {
      var desired = desiredByLocation[locationId];
      // Only the product, location and MinimumStock are copied from the desired entry.
      var newEntity = new ProductLocationStockSetting
      {
        ProductId = productId,
        LocationId = locationId,
        MinimumStock = desired.MinimumStock,
      };
      await _productLocationStockSettingRepository.AddAsync(newEntity);
    }

    foreach (var locationId in locationsToUpdate)
    {
      var current = currentByLocation[locationId];
      var desired = desiredByLocation[locationId];
      // Unchanged rows are skipped, so no update call is made for them.
      if (current.MinimumStock == desired.MinimumStock )
        continue;
      current.MinimumStock = desired.MinimumStock;
      await _productLocationStockSettingRepository.UpdateAsync(current);
    }
  }

}
