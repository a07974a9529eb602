/*
 * Works out which packaging materials, and how many of each, are needed to pack a quantity of a
 * product under its pack spec, then records how much of each is in stock at a location.
 * GetPackagingMaterialStockAsync first calls GetPackagingMaterialsAsync, which walks the levels in
 * ascending LevelNumber and feeds each level's count into the next. It then fills
 * AvailableQuantity on each entry that call returns.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services
{
    public class DBPackagingMaterialService : IPackagingMaterialService
    {
        private readonly IInventoryRepository _inventoryRepository;
        private readonly IUOMService _uomService;

        public DBPackagingMaterialService(AppDbContext dbContext, IInventoryRepository inventoryRepository, IUOMService uomService)
        {
            _inventoryRepository = inventoryRepository;
            _uomService = uomService;
        }

        public async Task<List<PackagingMaterialStockModel>> GetPackagingMaterialsAsync(PackSpecProduct packSpecProduct, decimal quantity)
        {
            PackSpec packSpec = packSpecProduct.PackSpec;
            // Without a pack spec there is nothing to pack, so an empty list comes back rather
            // than an error.
            if (packSpec == null)
            {
                return new List<PackagingMaterialStockModel>();
            }
            List<PackSpecLevel> packSpecLevels = packSpec.PackSpecLevels ?? new List<PackSpecLevel>();
            var orderedLevels = packSpecLevels.OrderBy(m => m.LevelNumber);
            decimal previousLayerQuantity = 0;
            List<PackagingMaterialStockModel> packagingMaterialsStock = new();
            UOM baseUnit = await _uomService.GetSystemBaseUnitAsync();
            foreach (PackSpecLevel level in orderedLevels)
            {
                // Each level must have at least one material, and only the first one is used.
                var packSpecMaterial = level.PackSpecMaterials.First();
                // A middle level sizes itself from the level below: 20 units at 6 per pack gives
                // ceil(20 / 6) = 4.
                var quantityToBuy = 0m;
                if (level.LevelNumber == 1)
                {
                    //CALCULATE NUMBER BASED ON QUANTITY TO BE PACKAGED
                    decimal primaryPackQuantity = packSpecMaterial.Quantity * packSpecMaterial.UOM.Factor;
                    // Level 1 scales both the ordered quantity and one pack's content by their
                    // unit factors, then rounds down: quantity 10 at factor 1000 over 500 at
                    // factor 1 gives 20.
                    quantityToBuy = Math.Floor(
                                        ((quantity * packSpecProduct.TotalQuantityUOM.Factor) / primaryPackQuantity)
                                        );
                }
                else if (level.LevelNumber == orderedLevels.Count())
                {
                    // The top level always needs exactly one unit; a spec with a single level
                    // never reaches this branch, because the level 1 test comes first.
                    quantityToBuy = 1;
                }
                else
                {
                    //USE LAST LAYER TO CALCULATE QUANTITY
                    quantityToBuy = Math.Ceiling(previousLayerQuantity / packSpecMaterial.Quantity);
                }
                // Every entry is counted in the system base unit, and AvailableQuantity stays 0
                // until the stock lookup fills it.
                PackagingMaterialStockModel packagingMaterialStock = new PackagingMaterialStockModel()
                {
                    Product = packSpecMaterial.Product,
                    UOM = baseUnit,
                    RequiredQuantity = quantityToBuy,
                    AvailableQuantity = 0
                };
                
                //CHECK IF SEPARATOR NEEDS TO BE ADDED
                if (packSpecMaterial.QuantityPerLayer > 0)
                {
                    if (packSpecMaterial.SeparatorProductId != null)
                    {
                        // Separators sit between layers, hence the minus one: 20 items at 6 per
                        // layer gives floor(19 / 6) = 3. At level 1 the previous count is 0, so
                        // the result is negative and no separator is added.
                        var quantityOfSeparators = Math.Floor((previousLayerQuantity - 1) / packSpecMaterial.QuantityPerLayer);
                        if (quantityOfSeparators > 0)
                        {
                            PackagingMaterialStockModel separatorMaterialStock = new PackagingMaterialStockModel()
                            {
                                Product = packSpecMaterial.SeparatorProduct,
                                UOM = baseUnit,
                                RequiredQuantity = quantityOfSeparators,
                                AvailableQuantity = 0
                            };
                            packagingMaterialsStock.Add(separatorMaterialStock);
                        }
                    }
                }
                packagingMaterialsStock.Add(packagingMaterialStock);
                previousLayerQuantity =  quantityToBuy;
            }
            return packagingMaterialsStock;
        }

        public async Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
        {
            var packagingMaterials = await GetPackagingMaterialsAsync(packSpecProduct, quantity);
            foreach (var material in packagingMaterials)
            {                
                // Stock is fetched one material at a time, each query limited to the given
                // location and to that material's product.
                var materialStockAvailable = await _inventoryRepository.GetStockLevelsAsync(new()
                {
                    LocationIds = new List<Guid> { locationId },
                    ProductIds = new List<Guid> { material.Product!.Id!.Value }
                }, true, true);
                // The sum counts every returned row for the product, so stock spread over several
                // rows adds up in full; a null Product or Id makes this access throw.
                var availableQuantity = materialStockAvailable.Where(sl => sl.Product.Id == material.Product!.Id!.Value).Sum(sl => sl.Available);
                material.AvailableQuantity = availableQuantity;
            }
            return packagingMaterials;
        }
    }
}
