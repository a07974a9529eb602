/*
 * Saves a product and its child rows (handling-unit-type mappings, egg-size mappings, packagings
 * with their lines, pack-spec products and per-location stock settings) inside one transaction,
 * and offers lookups that pass straight to the product repository. The save first deletes stored
 * children that the incoming object no longer holds. It then cleans each in-memory collection,
 * upserts the product, and upserts each child after stamping it with its parent's id. Any
 * exception rolls the transaction back and is rethrown, so SaveAsync raises its event only after a
 * commit.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Utils;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.Utils;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using System.Collections.Concurrent;
using System.Linq.Expressions;


namespace Bralebex.Persistence.Services;

/// <summary>
/// Primary-constructor service: each child entity type has its own repository, while generic
/// product operations come from the DBBaseEntityService base built on the product repository.
/// </summary>
public class DBProductService(IProductRepository productRepository,
                              IBaseEntityRepository<ProductHandlingUnitTypeMapping> productHandlingUnitTypeMappingRepository,
                              IBaseEntityRepository<ProductEggSizeMapping> productEggSizeMappingRepository,
                              IBaseEntityRepository<ProductPackaging> productPackagingRepository,
                              IBaseEntityRepository<ProductPackagingLine> productPackagingLineRepository,
                              IBaseEntityRepository<PackSpecProduct> packSpecProductRepository,
                              IBaseEntityRepository<ProductLocationStockSetting> productLocationStockSettingRepository)
    : DBBaseEntityService<Product, ProductFilter>(productRepository), IProductService
{
    #region custom method


    /// <summary>
    /// Runs the whole transactional save and only then raises the event. If InternalSaveAsync
    /// throws, the event is not raised and the exception reaches the caller.
    /// </summary>
    public async Task<Guid> SaveAsync(Product product)
    {
        // Returns the product's id, which is freshly generated when the incoming product had none
        // or Guid.Empty.
        var objectId = await InternalSaveAsync(product);

        // ✅ émission de l'event
        await _entityEventStore.Raise(new Bralebex.Events.Events.EntityCreatedEvent<Product, Guid>(objectId));

        // The event is raised on every successful save, whether the product was inserted or
        // updated.
        return objectId;
    }






    /// <summary>
    /// Exact lookup on the Barcode column through the repository's generic FindByAsync; includes is
    /// passed through unchanged.
    /// </summary>
    public async Task<Product?> FindByBarcodeAsync(string barcode, string? includes = null)
    {
        return await productRepository.FindByAsync(x => x.Barcode, barcode, includes);
    }

    /// <summary>
    /// GTIN lookup goes through packagings, so the query lives in the product repository rather
    /// than here.
    /// </summary>
    public async Task<Product?> FindByPackagingGTINAsync(string gtin, string? includes = null)
    {
        return await productRepository.FindByPackagingGTINAsync(gtin, includes);
    }

    public async Task<Product?> FindByReferenceAsync(string reference, string? includes = null)
    {
        return await productRepository.FindByAsync(x => x.Reference, reference, includes);
    }


    public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string? includes = null)
    {
        return await productRepository.FindBySupplierGTINAsync(supplierId, gtin, includes);
    }

    public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string? includes = null)
    {
        return await productRepository.FindBySupplierReferenceAsync(supplierId, reference, includes);
    }

    /// <summary>
    /// Returns every product of the given type as a list, which is empty when none match.
    /// </summary>
    public async Task<List<Product>> GetAllByProductTypeAsync(Guid productTypeId, string? includes = null)
    {
        return await productRepository.GetByAsync(x => x.ProductTypeId, productTypeId, includes);
    }


    #region internal methods


    /// <summary>
    /// Order matters: stale children are deleted first, then the collections are cleaned, then
    /// parent and children are upserted. Each child needs product.Id, so the id is settled before
    /// anything else.
    /// </summary>
    async Task<Guid> InternalSaveAsync(Product product)
    {
        using var tLogger = _traceLogger.Trace();

        // A single transaction spans all the deletes and upserts below, so a failure part way
        // leaves no half-saved product.
        await using var transaction = await BeginTransactionAsync();
        try
        {
            // Sauvegarder le produit principal
            if (product.Id == null || product.Id.Value == Guid.Empty)
            {
                // Assigning the id up front means every later block sees a non-empty product.Id
                // and can write it into child foreign keys.
                product.Id = Guid.NewGuid();
            }

            // Identifier les mappings supprimés (existent dans DB mais pas dans l'objet)
            if (product.Id != null && product.Id != Guid.Empty)
            {
                var existingProduct = await productRepository
                    .AsQueryable()
                    .Include(p => p.HandlingUnitTypeMappings)
                    .Include(p => p.EggSizeMappings)
                    .FirstOrDefaultAsync(x => x.Id == product.Id);

                if (existingProduct != null)
                {
                    // ✅ HandlingUnitTypeMappings variantes
                    var currentHandlingMappingIds = product.HandlingUnitTypeMappings.Select(m => m.Id).ToHashSet();
                    foreach (var mapping in existingProduct.HandlingUnitTypeMappings)
                    {
                        if (mapping.Id != null && !currentHandlingMappingIds.Contains(mapping.Id))
                        {
                            // Deletes the row directly by id rather than through change tracking
                            // on existingProduct.
                            await productHandlingUnitTypeMappingRepository.ExecuteDeleteAsync(mapping.Id!.Value);
                        }
                    }
                    // ✅ EggSizeMappings variantes
                    var currentSizeMappingIds = product.EggSizeMappings.Select(m => m.Id).ToHashSet();
                    foreach (var mapping in existingProduct.EggSizeMappings)
                    {
                        if (mapping.Id != null && !currentSizeMappingIds.Contains(mapping.Id))
                        {
                            await productEggSizeMappingRepository.ExecuteDeleteAsync(mapping.Id!.Value);
                        }
                    }
                }
            }

            // ✅ Vérifier TOUS les mappings avant de sauvegarder (variantes)
            await EnsureUniquenessHandlingUnitTypeMappings(product);
            await EnsureUniquenessEggSizeMappings(product);
            await EnsureUniquenessPackagings(product);
            await EnsureUniquenessPackagingLines(product);
            await EnsureUniquenessLocationStockSettings(product);

            // Stamped in UTC just before the upsert, so every save refreshes it, even when only
            // children changed.
            product.LastUpdated = DateTime.UtcNow;
            await productRepository.UpsertAsync(product);



            // ✅ Sauvegarder aussi les HandlingUnitTypeMappings
            if (product.HandlingUnitTypeMappings?.Any() == true)
            {
                foreach (var mapping in product.HandlingUnitTypeMappings)
                {
                    mapping.ProductId = product.Id;

                    // Ids cleared by the EnsureUniqueness step land here and get a fresh Guid, so
                    // they are inserted as new rows.
                    if (mapping.Id == null || mapping.Id.Value == Guid.Empty)
                    {
                        mapping.Id = Guid.NewGuid();
                    }

                    await productHandlingUnitTypeMappingRepository.UpsertAsync(mapping);
                }
            }


            // ✅ Sauvegarder les EggSizeMappings
            if (product.EggSizeMappings?.Any() == true)
            {
                foreach (var mapping in product.EggSizeMappings)
                {
                    mapping.ProductId = product.Id;

                    if (mapping.Id == null || mapping.Id.Value == Guid.Empty)
                    {
                        mapping.Id = Guid.NewGuid();
                    }

                    await productEggSizeMappingRepository.UpsertAsync(mapping);
                }
            }

            // ✅ Sauvegarder les ProductPackagings
            if (product.Packagings != null)
            {
                // Identifier les packagings qui ne sont plus dans l'objet (supprimés)
                if (product.Id != null && product.Id != Guid.Empty)
                {
                    // Deletion of removed packagings also runs when the incoming list is empty.
                    // Sending an empty list therefore deletes every stored packaging.
                    var productToUpdate = await productRepository.AsQueryable()
                        .Include(x => x.Packagings)
                        .FirstOrDefaultAsync(x => x.Id == product.Id);

                    if (productToUpdate != null)
                    {
                        var updateIds = product.Packagings.Select(x => x.Id).Where(x => x != null).ToHashSet();
                        // Example: stored packagings P1 and P2 with incoming P1 and a new one with
                        // null id. updateIds is {P1}, so only P2 is deleted.
                        var deletedPackagings = productToUpdate.Packagings.Where(cps => cps.Id != null && !updateIds.Contains(cps.Id!.Value)).Select(m => m.Id!.Value).ToList();

                        // Supprimer les packagings qui ne sont plus dans l'objet
                        foreach (var id in deletedPackagings)
                        {
                            await productPackagingRepository.ExecuteDeleteAsync(id);
                        }
                    }
                }

                // Ajouter/Mettre à jour les packagings
                foreach (var packaging in product.Packagings)
                {
                    // Sets the foreign key before the upsert so a new packaging row points at this
                    // product.
                    packaging.ProductId = product.Id;

                    if (packaging.Id == null || packaging.Id.Value == Guid.Empty)
                    {
                        packaging.Id = Guid.NewGuid();
                    }
                    await productPackagingRepository.UpsertAsync(packaging);

                    // Ajouter/Mettre à jour les compositions
                    if (product.Packagings?.Any() == true)
                    {
                        // Identifier les compositions qui ne sont plus dans l'objet (supprimées)
                        if (packaging.Id != null && packaging.Id != Guid.Empty)
                        {
                            // Loads the stored lines of this packaging by foreign key; a packaging
                            // that just received a new Guid has none, so nothing is deleted for
                            // it.
                            var existingPackagLine = await productPackagingLineRepository.AsQueryable()
                                                                                         .Where(x => x.PackagingId == packaging.Id!.Value)
                                                                                         .ToListAsync();

                            var packagingLinesToUpdate = packaging.PackagingLines;

                            // Incoming line ids without nulls; stored lines whose id is missing
                            // from this set are removed below.
                            var upsertPackagingLines = packagingLinesToUpdate.Select(x => x.Id).Where(x => x != null).ToHashSet();
                            var deletedLines = existingPackagLine.Where(cps => cps.Id != null && !upsertPackagingLines.Contains(cps.Id!.Value)).Select(m => m.Id!.Value).ToList();

                            // Supprimer les compositions qui ne sont plus dans l'objet
                            foreach (var id in deletedLines)
                            {
                                await productPackagingLineRepository.ExecuteDeleteAsync(id);
                            }
                        }

                        // Ajouter/Mettre à jour les compositions
                        foreach (var line in packaging.PackagingLines)
                        {
                            line.PackagingId = packaging.Id!.Value;

                            if (line.Id == null || line.Id.Value == Guid.Empty)
                            {
                                line.Id = Guid.NewGuid();
                            }

                            await productPackagingLineRepository.UpsertAsync(line);
                        }
                    }
                }
            }

            // ✅ Sauvegarder PackSpecProducts pour les produits composés (specification packs / CSPS)
            // Supprimer ceux qui ne sont plus dans l'objet
            if (product.Id != null && product.Id != Guid.Empty)
            {
                // Loads every stored pack-spec row of the product, whether or not the product is
                // composed.
                var existingPackSpecLines = await packSpecProductRepository.AsQueryable()
                    .Where(x => x.ProductId == product.Id)
                    .ToListAsync();

                // When IsComposed is false the set is empty, so every stored pack-spec row of this
                // product is deleted. Example: a composed product changed to non-composed with
                // rows A and B loses both.
                var updatePackSpecIds = (product.IsComposed ? product.PackSpecProducts : null)?.Select(x => x.Id).Where(x => x != null).ToHashSet() ?? new HashSet<Guid?>();
                var deletedPackSpecs = existingPackSpecLines.Where(cps => cps.Id != null && !updatePackSpecIds.Contains(cps.Id!.Value)).Select(m => m.Id!.Value).ToList();
                foreach (var id in deletedPackSpecs)
                {
                    await packSpecProductRepository.ExecuteDeleteAsync(id);
                }
            }

            // Pack-spec rows are only written for composed products; for other products the
            // incoming list is ignored.
            if (product.IsComposed && product.PackSpecProducts?.Any() == true)
            {
                foreach (var line in product.PackSpecProducts)
                {
                    line.ProductId = product.Id!.Value;

                    if (line.Id == null || line.Id.Value == Guid.Empty)
                    {
                        line.Id = Guid.NewGuid();
                    }

                    await packSpecProductRepository.UpsertAsync(line);
                }
            }

            // ✅ Sauvegarder ProductLocationStockSetting (on supprime ceux qui ne sont plus présents, puis on (re)crée les restants)
            if (product.Id != null && product.Id != Guid.Empty)
            {
                // Stock settings are matched by location, not by their own id: a stored row
                // survives only if some incoming setting targets the same LocationId.
                var desiredLocationIds = product.LocationStockSettings
                    .Where(x => x.LocationId != null)
                    .Select(x => x.LocationId!.Value)
                    .ToHashSet();

                var existing = await productLocationStockSettingRepository.AsQueryable()
                    .Where(x => x.ProductId == product.Id)
                    .ToListAsync();

                foreach (var row in existing)
                {
                    // Rows without an id cannot be deleted by id, so they are left in place.
                    if (row.Id == null) continue;
                    if (row.LocationId == null || !desiredLocationIds.Contains(row.LocationId.Value))
                    {
                        await productLocationStockSettingRepository.ExecuteDeleteAsync(row.Id!.Value);
                    }
                }
            }

            // Example: incoming settings for locations A and B, stored rows for A and C. C is
            // deleted above, A keeps its stored id and is updated, and B is inserted with a new or
            // given id.
            foreach (var setting in product.LocationStockSettings)
            {
                // Settings without a location were already removed by
                // EnsureUniquenessLocationStockSettings; this check also skips any that slip
                // through.
                if (setting.LocationId == null || setting.LocationId == Guid.Empty) continue;

                setting.ProductId = product.Id!.Value;

                // Si même (ProductId, LocationId) existe déjà, on récupère l'ID existant pour faire un update
                var existing = await productLocationStockSettingRepository.AsQueryable()
                    .FirstOrDefaultAsync(x => x.ProductId == setting.ProductId && x.LocationId == setting.LocationId.Value);

                if (existing != null)
                {
                    // The stored id overrides whatever id the caller sent, so the stored row for
                    // that pair is the one updated.
                    setting.Id = existing.Id;
                }
                else if (setting.Id == null || setting.Id.Value == Guid.Empty)
                {
                    setting.Id = Guid.NewGuid();
                }

                await productLocationStockSettingRepository.UpsertAsync(setting);
            }

            // Commits only after every parent and child write has succeeded.
            await transaction.CommitAsync();
            return product.Id!.Value;
        }
        catch
        {
            // Undoes all deletes and upserts from this call before the exception is rethrown to
            // SaveAsync.
            await transaction.RollbackAsync();
            throw;
        }
    }
    #endregion


    #region private methods

    /// <summary>
    /// Cleans the mapping collection in place before saving. Empty mappings and repeated ids are
    /// dropped. Ids that do not match a stored mapping of this product are nulled so the save loop
    /// inserts them under a new Guid.
    /// </summary>
    async Task EnsureUniquenessHandlingUnitTypeMappings(Product product)
    {
        var seenIds = new HashSet<Guid>();
        // Iterates over a copy because mappings are removed from the live collection inside the
        // loop.
        foreach (var mapping in product.HandlingUnitTypeMappings.ToList())
        {
            if (mapping.IsEmpty)
            {
                product.HandlingUnitTypeMappings.Remove(mapping);
                continue;
            }

            // Dédupliquer les doublons dans la collection en mémoire
            if (mapping.Id.HasValue && mapping.Id.Value != Guid.Empty)
            {
                // HashSet.Add returns false on a repeat. Example: two mappings both with id G; the
                // first is kept and the second is removed.
                if (!seenIds.Add(mapping.Id.Value))
                {
                    product.HandlingUnitTypeMappings.Remove(mapping);
                    continue;
                }

                // The check includes ProductId, so an id belonging to another product's mapping
                // counts as unknown and is cleared, and that row is not overwritten.
                var exists = await productHandlingUnitTypeMappingRepository.AsQueryable().AnyAsync(x => x.Id == mapping.Id && x.ProductId == product.Id);
                if (!exists)
                {
                    mapping.Id = null;
                }
            }
            else
            {
                mapping.Id = null;
            }
        }
    }

    /// <summary>
    /// Same cleaning as for handling-unit mappings: empty entries and duplicate ids are dropped,
    /// and ids not stored for this product are nulled.
    /// </summary>
    async Task EnsureUniquenessEggSizeMappings(Product product)
    {
        var seenIds = new HashSet<Guid>();
        foreach (var mapping in product.EggSizeMappings.ToList())
        {
            if (mapping.IsEmpty)
            {
                product.EggSizeMappings.Remove(mapping);
                continue;
            }

            if (mapping.Id.HasValue && mapping.Id.Value != Guid.Empty)
            {
                if (!seenIds.Add(mapping.Id.Value))
                {
                    product.EggSizeMappings.Remove(mapping);
                    continue;
                }

                var exists = await productEggSizeMappingRepository.AsQueryable().AnyAsync(x => x.Id == mapping.Id && x.ProductId == product.Id);
                if (!exists)
                {
                    mapping.Id = null;
                }
            }
            else
            {
                mapping.Id = null;
            }
        }
    }

    /// <summary>
    /// Cleans packagings the same way: empty ones are removed, duplicate ids are dropped, and ids
    /// not stored under this product are nulled so they are inserted fresh.
    /// </summary>
    async Task EnsureUniquenessPackagings(Product product)
    {
        var seenIds = new HashSet<Guid>();
        foreach (var packaging in product.Packagings.ToList())
        {
            if (packaging.IsEmpty)
            {
                product.Packagings.Remove(packaging);
                continue;
            }

            // Dédupliquer les doublons dans la collection en mémoire
            if (packaging.Id.HasValue && packaging.Id.Value != Guid.Empty)
            {
                if (!seenIds.Add(packaging.Id.Value))
                {
                    product.Packagings.Remove(packaging);
                    continue;
                }

                var exists = await productPackagingRepository.AsQueryable().AnyAsync(x => x.Id == packaging.Id && x.ProductId == product.Id);
                if (!exists)
                {
                    packaging.Id = null;
                }
            }
            else
            {
                packaging.Id = null;
            }
        }
    }

    /// <summary>
    /// Deduplicates lines separately within each packaging, since seenIds is created anew for every
    /// packaging.
    /// </summary>
    async Task EnsureUniquenessPackagingLines(Product product)
    {
        foreach (var packaging in product.Packagings)
        {
            if (packaging.PackagingLines == null) continue;

            var seenIds = new HashSet<Guid>();
            foreach (var line in packaging.PackagingLines.ToList())
            {
                if (line.IsEmpty)
                {
                    packaging.PackagingLines.Remove(line);
                    continue;
                }

                // Dédupliquer les doublons dans la collection en mémoire
                if (line.Id.HasValue && line.Id.Value != Guid.Empty)
                {
                    if (!seenIds.Add(line.Id.Value))
                    {
                        packaging.PackagingLines.Remove(line);
                        continue;
                    }

                    // Looks the line up by its id alone, without a packaging or product filter.
                    var exists = await productPackagingLineRepository.AsQueryable().AnyAsync(x => x.Id == line.Id);
                    if (!exists)
                    {
                        line.Id = null;
                    }
                }
                else
                {
                    line.Id = null;
                }
            }
        }
    }

    /// <summary>
    /// Drops settings with no location and keeps only the first setting per LocationId. Example:
    /// locations A, A, B keep the first A and B.
    /// </summary>
    async Task EnsureUniquenessLocationStockSettings(Product product)
    {
        var seenLocationIds = new HashSet<Guid>();
        foreach (var setting in product.LocationStockSettings.ToList())
        {
            if (setting.LocationId == null || setting.LocationId == Guid.Empty)
            {
                product.LocationStockSettings.Remove(setting);
                continue;
            }

            // On ne peut pas insérer deux lignes (Product, Location) identiques, donc on dédupe par LocationId.
            if (!seenLocationIds.Add(setting.LocationId.Value))
            {
                product.LocationStockSettings.Remove(setting);
                continue;
            }
        }
    }
    #endregion
    #endregion
}
