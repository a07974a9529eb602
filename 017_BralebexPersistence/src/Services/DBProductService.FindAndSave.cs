/*
 * Persists products with their child data and looks products up by reference, barcode, supplier
 * reference, supplier GTIN or packaging GTIN, each lookup delegating to the product repository.
 * AddAsync and UpdateAsync both go through SaveProductAsync. That method turns referenced objects
 * into foreign key values, detaches the child collections, inserts or updates the product row
 * inside a database transaction, then hands each detached collection with the saved product to a
 * helper before committing. SaveBOMAsync, SaveBOMLineAsync and SavePackSpecProductAsync apply the
 * same key-resolving, insert-or-update pattern to single child records without opening a
 * transaction of their own.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

public partial class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
{
    /// <summary>
    /// The same product repository instance is also passed to the base constructor; this typed
    /// field gives access to product-specific queries such as the supplier and packaging GTIN
    /// lookups.
    /// </summary>
    private readonly IProductRepository _productRepository;
    private readonly IBOMRepository _bomRepository;
    private readonly IBOMLineRepository _bomLineRepository;
    private readonly IPackSpecProductRepository _packSpecProductRepository;
    private readonly IProductEggSizeMappingRepository _productEggSizeMappingRepository;
    private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;
    private readonly IProductPackagingRepository _productPackagingRepository;
    private readonly IProductPackagingLineRepository _productPackagingLineRepository;
    private readonly IProductSupplierRepository _productSupplierRepository;
    private readonly IProductUomRepository _productUomRepository;
    private readonly IProductLocationStockSettingRepository _productLocationStockSettingRepository;

    public DBProductService(
        AppDbContext dbContext,
        IProductRepository productRepository,
        IBOMRepository bomRepository,
        IBOMLineRepository bomLineRepository,
        IPackSpecProductRepository packSpecProductRepository,
        IProductEggSizeMappingRepository productEggSizeMappingRepository,
        IProductHandlingUnitTypeMappingRepository productHandlingUnitTypeMappingRepository,
        IProductPackagingRepository productPackagingRepository,
        IProductPackagingLineRepository productPackagingLineRepository,
        IProductSupplierRepository productSupplierRepository,
        IProductUomRepository productUomRepository,
        IProductLocationStockSettingRepository productLocationStockSettingRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, productRepository, entityEventStore)
    {
        _productRepository = productRepository;
        _bomRepository = bomRepository;
        _bomLineRepository = bomLineRepository;
        _packSpecProductRepository = packSpecProductRepository;
        _productEggSizeMappingRepository = productEggSizeMappingRepository;
        _productHandlingUnitTypeMappingRepository = productHandlingUnitTypeMappingRepository;
        _productPackagingRepository = productPackagingRepository;
        _productPackagingLineRepository = productPackagingLineRepository;
        _productSupplierRepository = productSupplierRepository;
        _productUomRepository = productUomRepository;
        _productLocationStockSettingRepository = productLocationStockSettingRepository;
    }

    public async Task<Product?> FindByReferenceAsync(string reference, string[]? includes = null)
    {
        // Generic lookup by a selector expression; the includes array is passed through unchanged,
        // as in every lookup here.
        return await _productRepository.FindByAsync(x => x.Reference, reference, includes);
    }

    public async Task<Product?> FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _productRepository.FindByAsync(x => x.Barcode, barcode, includes);
    }

    public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null)
    {
        return await _productRepository.FindBySupplierReferenceAsync(supplierId, reference, includes);
    }

    public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
    {
        return await _productRepository.FindBySupplierGTINAsync(supplierId, gtin, includes);
    }

    public async Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null)
    {
        return await _productRepository.FindByPackagingGTINAsync(gtin, includes);
    }

    /// <summary>
    /// Add and update both save the product with all its child collections through
    /// SaveProductAsync, then announce the change.
    /// </summary>
    public override async Task<Guid> AddAsync(Product product)
    {
        Guid result = await SaveProductAsync(product);
        // The event type follows the method called, not whether a row was inserted:
        // SaveProductAsync picks insert or update from product.Id, so AddAsync on a product that
        // already has an Id performs an update yet still raises a created event.
        await _entityEventStore.RaiseBestEffort(new EntityCreatedEvent<Product, Guid>(result));
        return result;
    }

    public override async Task<Guid> UpdateAsync(Product product)
    {
        Guid result = await SaveProductAsync(product);
        // Raised only after SaveProductAsync has committed; if the save throws, no event is
        // raised.
        await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<Product, Guid>(result));
        return result;
    }

    public async Task<Guid> SaveProductAsync(Product product)
    {
        // Each block below copies the Id of a supplied navigation object into its foreign key and
        // clears the navigation, so only the key value reaches the repository call. A supplied
        // object wins over an existing key: with UOMId = A and UOM.Id = B, UOMId ends as B; when
        // the navigation is null the existing key is kept.
        if (product.DefaultPurchaseUOM is not null)
        {
            product.DefaultPurchaseUOMId = product.DefaultPurchaseUOM.Id;
            product.DefaultPurchaseUOM = null;
        }

        if (product.DefaultSalesUOM is not null)
        {
            product.DefaultSalesUOMId = product.DefaultSalesUOM.Id;
            product.DefaultSalesUOM = null;
        }

        if (product.OperationalUOM is not null)
        {
            product.OperationalUOMId = product.OperationalUOM.Id;
            product.OperationalUOM = null;
        }

        if (product.EggDefect is not null)
        {
            product.EggDefectId = product.EggDefect.Id;
            product.EggDefect = null;
        }

        if (product.EggGrade is not null)
        {
            product.EggGradeId = product.EggGrade.Id;
            product.EggGrade = null;
        }

        if (product.EggProductionSystem is not null)
        {
            product.EggProductionSystemId = product.EggProductionSystem.Id;
            product.EggProductionSystem = null;
        }

        if (product.PackagingMaterialType is not null)
        {
            product.PackagingMaterialTypeId = product.PackagingMaterialType.Id;
            product.PackagingMaterialType = null;
        }

        if (product.ProductType is not null)
        {
            product.ProductTypeId = product.ProductType.Id;
            product.ProductType = null;
        }

        if (product.UOM is not null)
        {
            product.UOMId = product.UOM.Id;
            product.UOM = null;
        }

        if (product.StockTrackingType is not null)
        {
            product.StockTrackingTypeId = product.StockTrackingType.Id;
            product.StockTrackingType = null;
        }

        // Only product type and UOM are required, and the checks run after the copying above, so
        // passing just the navigation object satisfies them. Both throw before the transaction is
        // opened, so nothing is written.
        if (product.ProductTypeId is null)
        {
            throw new ArgumentException("ProductTypeId");
        }

        if (product.UOMId is null)
        {
            throw new ArgumentException("UOMId");
        }

        using IDbContextTransaction transaction = await _dbContext.Database.BeginTransactionAsync();

        // Everything from here to the commit runs in one transaction: an exception from the
        // product save or from any collection helper rolls all of it back and is rethrown; the
        // using declaration disposes the transaction on every exit.
        try
        {
            // Child collections are moved into locals and cleared on the product before it is
            // saved, so the add or update call receives the product row alone; a null collection
            // becomes an empty list, so every helper below is still called.
            List<ProductSupplier> lProductSuppliers = product.ProductSuppliers ?? [];
            product.ProductSuppliers = null;

            List<ProductUom> lProductUom = product.ProductUoms ?? [];
            product.ProductUoms = null;

            List<BOM> lBOMs = product.BOMs ?? [];
            product.BOMs = null;

            List<ProductHandlingUnitTypeMapping> lProductHandlingUnitTypeMappings = product.ProductHandlingUnitTypeMappings ?? [];
            product.ProductHandlingUnitTypeMappings = null;

            List<ProductEggSizeMapping> lProductEggSizeMappings = product.ProductEggSizeMappings ?? [];
            product.ProductEggSizeMappings = null;



            List<ProductPackaging> lProductPackagings = product.ProductPackagings ?? [];
            product.ProductPackagings = null;

            List<PackSpecProduct> lPackSpecProducts = product.PackSpecProducts ?? [];
            product.PackSpecProducts = null;

            List<ProductLocationStockSetting> lProductLocationStockSettings = product.ProductLocationStockSettings ?? [];
            product.ProductLocationStockSettings = null;

             
            // A null Id selects insert; the repository's returned instance replaces the local one,
            // so the helpers and the return value use the product as saved.
            if (product.Id is null)
            {
                product = await _productRepository.AddAsync(product);
            }
            else
            {
                product = await _productRepository.UpdateAsync(product);
            }


           // Helpers run only after the product has been added or updated, in this fixed order,
           // each with the returned product and the list detached from it above.
           await SyncProductSuppliersAsync(product, lProductSuppliers);
            await SyncProductUomsAsync(product, lProductUom);
            await SaveBOMsAsync(product, lBOMs);
            await UpdateProductHandlingUnitTypeMappingAsync(product, lProductHandlingUnitTypeMappings);
            await UpdateProductEggSizeMappingAsync(product, lProductEggSizeMappings);
            await SyncProductPackagingsAsync(product, lProductPackagings);
            await SavePackSpecProductsAsync(product, lPackSpecProducts);
            await SynchronizeProductLocationStockSettingsAsync(product, lProductLocationStockSettings);

            await transaction.CommitAsync();

            // The Id is read from the instance returned by the repository, not from the one passed
            // in.
            return (Guid)product.Id;
        }
        catch (Exception)
        {
            await transaction.RollbackAsync();
            throw;
        }
    }

    public async Task<BOM> SaveBOMAsync(BOM bom)
    {
        // Lines are detached before the BOM itself is added or updated, then passed with the saved
        // BOM to SaveBOMWithLinesAsync; a null Lines collection is passed on as an empty list.
        // This method opens no transaction of its own.
        List<BOMLine> lBomLines = bom.Lines ?? [];
        bom.Lines = null;

        if (bom.Id is null)
        {
            bom = await _bomRepository.AddAsync(bom);
        }
        else
        {
            bom = await _bomRepository.UpdateAsync(bom);
        }

        await SaveBOMWithLinesAsync(bom, lBomLines);

        return bom;
    }

    public async Task<BOMLine> SaveBOMLineAsync(BOMLine bomLine)
    {
        // UOM and product follow the same rule as on the product: a supplied navigation object's
        // Id overrides the key, and each key must be non-null afterwards or an ArgumentException
        // is thrown before anything is saved.
        if (bomLine.UOM is not null)
        {
            bomLine.UOMId = bomLine.UOM.Id;
            bomLine.UOM = null;
        }

        if (bomLine.UOMId is null)
        {
            throw new ArgumentException("UOMId");
        }

        if (bomLine.Product is not null)
        {
            bomLine.ProductId = bomLine.Product.Id;
            bomLine.Product = null;
        }

        if (bomLine.ProductId is null)
        {
            throw new ArgumentException("ProductId");
        }

        // Insert or update is chosen from Id alone, and the repository's returned instance is what
        // the caller gets back.
        if (bomLine.Id is null)
        {
            bomLine = await _bomLineRepository.AddAsync(bomLine);
        }
        else
        {
            bomLine = await _bomLineRepository.UpdateAsync(bomLine);
        }

        return bomLine;
    }

    public async Task<PackSpecProduct> SavePackSpecProductAsync(PackSpecProduct packSpecProduct)
    {
        // Unlike the other references, the product navigation is discarded without copying its Id,
        // so ProductId must already be set; a record carrying only the Product object fails the
        // check below.
        packSpecProduct.Product = null;

        if (packSpecProduct.ProductId is null)
        {
            throw new ArgumentException("ProductId");
        }

        if (packSpecProduct.PackSpec is not null)
        {
            packSpecProduct.PackSpecId = packSpecProduct.PackSpec.Id;
            packSpecProduct.PackSpec = null;
        }

        if (packSpecProduct.PackSpecId is null)
        {
            throw new ArgumentException("PackSpecId");
        }

        // The quantity UOM keys are copied from their navigation objects when present but, unlike
        // ProductId and PackSpecId, are not required.
        if (packSpecProduct.QuantityUOM is not null)
        {
            packSpecProduct.QuantityUOMId = packSpecProduct.QuantityUOM.Id;
            packSpecProduct.QuantityUOM = null;
        }

        if (packSpecProduct.TotalQuantityUOM is not null)
        {
            packSpecProduct.TotalQuantityUOMId = packSpecProduct.TotalQuantityUOM.Id;
            packSpecProduct.TotalQuantityUOM = null;
        }

        // As elsewhere, a null Id selects insert and the repository's returned record replaces the
        // one passed in.
        if (packSpecProduct.Id is null)
        {
            packSpecProduct = await _packSpecProductRepository.AddAsync(packSpecProduct);
        }
        else
        {
            packSpecProduct = await _packSpecProductRepository.UpdateAsync(packSpecProduct);
        }

        return packSpecProduct;
    }
}
