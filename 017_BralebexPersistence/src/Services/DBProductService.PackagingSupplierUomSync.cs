/*
 * Reconciles a product's packaging, supplier and unit-of-measure child rows with incoming lists.
 * Each sync method loads the stored rows for the product and deletes those whose Id is absent from
 * the incoming list. It then stamps the product's Id onto each incoming record and saves new ones
 * (empty Guid Id) before existing ones. The three methods follow the same pattern and differ in
 * repository and save method.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.EFCore;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Services
{
    public partial class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
    {
        private async System.Threading.Tasks.Task SyncProductPackagingsAsync(Product product, List<ProductPackaging> recordsToSync)
        {
            // product.Id must have a value, since .Value throws otherwise; the stored rows are
            // fetched by that key.
            List<ProductPackaging> dbRecords = await _productPackagingRepository.GetByAsync(x => x.ProductId, product.Id.Value);
            var createIds = recordsToSync.Where(p => p.Id == System.Guid.Empty).ToList();
            var updateRecords = recordsToSync.Where(p => p.Id != System.Guid.Empty).ToList();
            var updateIds = updateRecords.Where(p => p.Id.HasValue).Select(p => p.Id.Value).ToList();
            // Example: stored rows A and B, incoming A plus one record with an empty Id. B is not
            // in updateIds, so it is deleted, the new record is saved, and A is saved again.
            var deleteIds = dbRecords.Where(p => !updateIds.Contains(p.Id.Value)).ToList();

            foreach (var l in deleteIds)
            {
                await _productPackagingRepository.DeleteAsync(l);
            }

            foreach (var l in createIds)
            {
                // The product's Id is set before saving so each record is tied to this product
                // even if the caller left it unset.
                l.ProductId = product.Id;
                await SaveProductPackagingAsync(l);
            }

            foreach (var l in updateRecords)
            {
                l.ProductId = product.Id;
                await SaveProductPackagingAsync(l);
            }
        }

        private async System.Threading.Tasks.Task SyncProductSuppliersAsync(Product product, List<ProductSupplier> productSuppliers)
        {
            List<ProductSupplier> dbRecords = await _productSupplierRepository.GetByAsync(x => x.ProductId, product.Id.Value);
            var createIds = productSuppliers.Where(p => p.Id == System.Guid.Empty).ToList();
            var updateIds = productSuppliers.Where(p => p.Id != System.Guid.Empty).ToList();
            // ExceptBy keeps the stored rows whose Id matches no incoming non-empty Id, which is
            // the same delete rule as the packaging sync.
            var deleteIds = dbRecords.ExceptBy(updateIds.Select(p => p.Id), p => p.Id).ToList();

            foreach (var l in deleteIds)
            {
                await _productSupplierRepository.DeleteAsync(l);
            }

            foreach (var l in createIds)
            {
                l.ProductId = product.Id;
                await SaveProductSupplierAsync(l);
            }

            foreach (var l in updateIds)
            {
                l.ProductId = product.Id;
                await SaveProductSupplierAsync(l);
            }
        }

        private async System.Threading.Tasks.Task SyncProductUomsAsync(Product product, List<ProductUom> productUoms)
        {
            List<ProductUom> dbRecords = await _productUomRepository.GetByAsync(x => x.ProductId, product.Id.Value);
            var createIds = productUoms.Where(p => p.Id == System.Guid.Empty).ToList();
            var updateIds = productUoms.Where(p => p.Id != System.Guid.Empty).ToList();
            var deleteIds = dbRecords.ExceptBy(updateIds.Select(p => p.Id), p => p.Id).ToList();

            foreach (var l in deleteIds)
            {
                await _productUomRepository.DeleteAsync(l);
            }

            foreach (var l in createIds)
            {
                l.ProductId = product.Id;
                await SaveProductUomAsync(l);
            }

            foreach (var l in updateIds)
            {
                // Existing records are saved only after deletes and creates have run, as in the
                // other two sync methods.
                l.ProductId = product.Id;
                await SaveProductUomAsync(l);
            }
        }
    }
}
