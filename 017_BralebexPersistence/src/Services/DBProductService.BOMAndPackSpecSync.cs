/*
 * Reconciles a product's BOMs, a BOM's lines and a product's pack spec records with lists supplied
 * by the caller. Each method loads the stored children by parent id and splits the incoming list:
 * an empty Guid Id marks a new item, and any other Id marks an update. Stored items whose Id is
 * not among the updates are deleted. Deletes run first, then inserts, then updates, each awaited
 * in turn, and every saved item is first stamped with the parent's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services
{
    public partial class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
    {
        // BOM operations
        public async Task SaveBOMWithLinesAsync(BOM bom, List<BOMLine> bomLines)
        {
            // bom.Id.Value throws if the BOM has no Id, so the BOM must already be saved before
            // its lines are synced.
            var existingLines = await _bomLineRepository.GetByAsync(x => x.BOMId, bom.Id.Value);
            var newLines = bomLines.Where(l => l.Id == Guid.Empty).ToList();
            var linesToUpdate = bomLines.Where(l => l.Id != Guid.Empty).ToList();
            // Example: stored lines A, B and C with incoming A plus one new line (empty Id)
            // deletes B and C, inserts the new line and updates A.
            var linesToDelete = existingLines.ExceptBy(linesToUpdate.Select(l => l.Id), l => l.Id).ToList();
            
            // Delete removed lines
            foreach (var line in linesToDelete)
            {
                await _bomLineRepository.DeleteAsync(line);
            }
            
            // Add new lines
            foreach (var line in newLines)
            {
                // Overwriting BOMId moves any incoming line under this BOM, whatever value it
                // arrived with.
                line.BOMId = bom.Id.Value;
                await SaveBOMLineAsync(line);
            }

            // Update existing lines
            foreach (var line in linesToUpdate)
            {
                line.BOMId = bom.Id.Value;
                await SaveBOMLineAsync(line);
            }
        }
        
        /// <summary>
        /// Uses the same split as the line sync, keyed on ProductId, so the product must already
        /// have an Id.
        /// </summary>
        public async Task SaveBOMsAsync(Product product, List<BOM> boms)
        {
            // Save BOMs
            var existingBOMs = await _bomRepository.GetByAsync(x => x.ProductId, product.Id.Value);
            var newBOMs = boms.Where(b => b.Id == Guid.Empty).ToList();
            var bomsToUpdate = boms.Where(b => b.Id != Guid.Empty).ToList();
            var bomsToDelete = existingBOMs.ExceptBy(bomsToUpdate.Select(b => b.Id), b => b.Id).ToList();
            
            // Delete removed BOMs
            foreach (var b in bomsToDelete)
            {
                await _bomRepository.DeleteAsync(b);
            }
            
            // Add new BOMs
            foreach (var b in newBOMs)
            {
                b.ProductId = product.Id.Value;
                await SaveBOMAsync(b);
            }

            // Update existing BOMs
            foreach (var b in bomsToUpdate)
            {
                b.ProductId = product.Id.Value;
                await SaveBOMAsync(b);
            }
        }

        public async Task SavePackSpecProductsAsync(Product product, List<PackSpecProduct> recordsToSync)
        {
            //! Save PackSpecProducts
            //! The records comes in a list called recordsToSync
            var existingRecords = await _packSpecProductRepository.GetByAsync(x => x.ProductId, product.Id.Value);

            var newRecords = recordsToSync.Where(r => r.Id == Guid.Empty).ToList();
            var recordsToUpdate = recordsToSync.Where(r => r.Id != Guid.Empty).ToList();
            // A record with a null Id fails the empty-Guid test and is saved as an update, but it
            // adds nothing to updateIds, so it keeps no stored record from deletion.
            var updateIds = recordsToUpdate.Where(r => r.Id.HasValue).Select(r => r.Id.Value).ToList();
            var recordsToDelete = existingRecords.Where(r => !updateIds.Contains(r.Id.Value)).ToList();
            
            // Delete removed records
            foreach (var r in recordsToDelete)
            {
                await _packSpecProductRepository.DeleteAsync(r);
            }
            
            // Add new records
            foreach (var r in newRecords)
            {
                // ProductId takes the nullable product Id directly, where the BOM methods unwrap
                // it with .Value.
                r.ProductId = product.Id;
                await SavePackSpecProductAsync(r);
            }
            
            // Update existing records
            foreach (var r in recordsToUpdate)
            {
                r.ProductId = product.Id;
                await SavePackSpecProductAsync(r);
            }
        }
    }
}
