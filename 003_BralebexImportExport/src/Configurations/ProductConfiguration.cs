/*
 * Maps products to and from a spreadsheet sheet. The constructor lists the columns; each column
 * has a selector that reads the value for export, and the type and unit columns also have a setter
 * that turns the cell's name back into an id. GetAll loads products with their type, unit and
 * packagings, and writes each packaging as an extra row after its product. Save fills in a missing
 * stock tracking type, then hands the whole list to the product service in one call. Find returns
 * null for every row.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;

namespace Bralebex.ImportExport.Configurations
{
    public class ProductConfiguration : MappingConfiguration<Product>
    {
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly IUOMService _uomService;
        private readonly IStockTrackingTypeService _stockTrackingTypeService;

        public override string SheetLabel { get; } = "Produtos";

        public ProductConfiguration(IProductService productService, IProductTypeService productTypeService, IUOMService uomService, IStockTrackingTypeService stockTrackingTypeService)
        {
            _productService = productService;
            _productTypeService = productTypeService;
            _uomService = uomService;
            _stockTrackingTypeService = stockTrackingTypeService;

            // Columns come out in list order. The type and unit selectors dereference navigation
            // properties, so exported products need ProductType and UOM loaded. Each setter call
            // loads the full type or unit list and takes the first exact, case-sensitive name
            // match. An unknown name throws. For example, a unit cell reading "Box" fails unless
            // some unit is named exactly "Box".
            Mappings = new List<MappingItem<Product>>
            {
                new() { ColumnHeader = "Referencia", ExportSelector = c => c.Reference, IsRequired = true },
                new() { ColumnHeader = "Nome", ExportSelector = c => c.Name, IsRequired = true },
                new() { ColumnHeader = "Tipo", ExportSelector = c => c.ProductType.Name, IsRequired = true, PropertySetter = async (product, name) => { var type = (await _productTypeService.GetAllAsync()).FirstOrDefault(t => t.Name == name) ?? throw new Exception("Tipo de produto não encontrado: " + name); product.ProductTypeId = type.Id; } },
                new() { ColumnHeader = "Unidade", ExportSelector = c => c.UOM.Name, IsRequired = true, PropertySetter = async (product, name) => { var uom = (await _uomService.GetAllAsync()).FirstOrDefault(u => u.Name == name) ?? throw new Exception("Unidade não encontrada: " + name); product.UOMId = uom.Id; } },
                new() { ColumnHeader = "GTIN", ExportSelector = c => c.GTIN },
                new() { ColumnHeader = "Ativo", ExportSelector = c => c.IsActive },
                new() { ColumnHeader = "Referencia Alt", ExportSelector = c => c.AltReference },
            };
        }

        public override async Task<List<Product>> GetAll()
        {
            // Loads ProductType and UOM for the Tipo and Unidade selectors, and ProductPackagings
            // for the extra packaging rows built below.
            var includes = new[] { nameof(Product.ProductType), nameof(Product.UOM), nameof(Product.ProductPackagings) };
            var data = await _productService.GetAllAsync(null, null, includes);

            var result = new List<Product>();
            foreach (var product in data)
            {
                result.Add(product);

                // A product whose packaging collection is null is treated as having no packagings,
                // so it yields only its own row.
                foreach (var packaging in product.ProductPackagings ?? new List<ProductPackaging>())
                {
                    // A packaging row has an empty reference. Its name, GTIN and alternate
                    // reference come from the packaging, with a null name or alternate reference
                    // becoming "". Everything else, including the ProductType and UOM objects, is
                    // copied from the parent, so the type and unit columns show the parent's
                    // values. For example, a product with two packagings gives three rows: the
                    // product first, then its two packagings.
                    var packagingItem = new Product
                    {
                        Reference = string.Empty,
                        Name = packaging.Name ?? "",
                        GTIN = packaging.GTIN,
                        ExpirationDays = product.ExpirationDays,
                        ProductTypeId = product.ProductTypeId,
                        UOMId = product.UOMId,
                        EggGradeId = product.EggGradeId,
                        EggProductionSystemId = product.EggProductionSystemId,
                        EggDefectId = product.EggDefectId,
                        StockTrackingTypeId = product.StockTrackingTypeId,
                        IsActive = product.IsActive,
                        HasQualityControl = product.HasQualityControl,
                        CanBePurchased = product.CanBePurchased,
                        CanBeSold = product.CanBeSold,
                        DefaultPurchaseUOMId = product.DefaultPurchaseUOMId,
                        DefaultSalesUOMId = product.DefaultSalesUOMId,
                        OperationalUOMId = product.OperationalUOMId,
                        AltReference = packaging.AltReference ?? "",
                        ProductType = product.ProductType,
                        UOM = product.UOM,
                    };

                    result.Add(packagingItem);
                }
            }
            return result;
        }

        public override async Task<Product?> Find(IDictionary<string, string> rowData)
        {
            await Task.CompletedTask;

            return null;
        }

        public override async Task<SaveManyResult> Save(List<Product> items)
        {
            // The sheet has no stock tracking column and a product needs one: an imported product
            // is tracked by lot, as ProductValidator asks of every type with a lot type.
            var lot = (await _stockTrackingTypeService.GetAllAsync()).First(t => t.Code == "lot");
            // First throws if no type has the code "lot", before any item is saved. Items that
            // already carry a stock tracking type keep it.
            foreach (var item in items.Where(p => p.StockTrackingTypeId == null))
            {
                item.StockTrackingTypeId = lot.Id;
            }

            // The service's SaveManyResult is returned unchanged.
            var result = await _productService.SaveManyAsync(items);
            return result;
        }

    }
}
