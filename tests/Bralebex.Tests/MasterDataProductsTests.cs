/*
 * Integration tests for products, terminals with their templates, pack specs and egg graders, each
 * following one round trip: fill every child list, read the record back with its edit includes,
 * change only the name or nothing, save it whole, re-read and assert each list still holds its
 * single created row. Supporting records such as components, packing centres, suppliers, egg sizes
 * and series are made first through client helpers, because the children refer to them by id.
 * GTINs are made valid by appending a computed check digit.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Registries;
using Bralebex.Core.Util;

namespace Bralebex.Tests;

/// <summary>
/// The back office's detail windows read a record with its edit includes and save it
/// back whole; the server syncs every child list it gets, so a list left out of the includes is
/// emptied on save.
/// </summary>
[Collection(ServerCollection.Name)]
public class MasterDataProductsTests(ServerFixture server)
{
    /// <summary>
    /// Parts of this random six-digit key go into references, codes and GTIN bodies so repeated
    /// runs on the same server do not collide.
    /// </summary>
    private static string Key() => Random.Shared.Next(100000, 999999).ToString();

    [Fact]
    public async Task Product_ReadWithItsEditIncludesAndSavedBack_KeepsItsEightChildLists()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var products = client.Get<IProductService>();
        // The GTIN body is 0561, the six-digit key and 111, thirteen digits in all; Gtin adds the
        // check digit. The other tests change only the last three digits, giving each product its
        // own GTIN.
        var component = await client.CreateProductAsync("PC" + key, Gtin("0561" + key + "111"));
        var centre = await client.CreatePackingCentreAsync("PM" + key);
        // The pallet type is looked up by code among the existing types rather than created, and
        // Single throws if there is none or more than one.
        var pallet = (await client.Get<IHandlingUnitTypeService>().GetAllAsync()).Single(t => t.Code == HandlingUnitType.PalletCode);
        var supplierId = await new ApiSupplierService(client.Get<IApiClient>()).SaveAsync(new Supplier { Code = "F" + key, Name = "Fornecedor " + key, VatNumber = key });
        // The egg size is saved through the hub call directly, which returns the new id.
        var eggSizeId = await client.Hub.EggSize_SaveAsync(new EggSize { Code = "C" + key, Name = "Calibre " + key });
        var packSpecId = await new ApiPackSpecService(client.Get<IApiClient>(), client.Events)
            .AddAsync(new PackSpec { Code = "PM" + key, Name = "Paletização " + key, HandlingUnitTypeId = pallet.Id, IsActive = true });

        // Each of the eight child lists gets exactly one row, and the component product serves as
        // both the BOM line and the packaging line, so a list that does not survive the round trip
        // shows up as a failed Single below.
        var productId = await products.SaveAsync(new Product
        {
            Reference = "PM" + key, Name = "Ovos " + key, IsActive = true,
            ProductTypeId = ProductType.PackagedEggId, UOMId = UOM.BaseUnitId, StockTrackingTypeId = server.LotStockTrackingTypeId,
            ProductSuppliers = [new ProductSupplier { SupplierId = supplierId, SupplierReference = "R" + key }],
            ProductUoms = [new ProductUom { UOMId = UOM.BaseUnitId, ToBaseFactor = 1 }],
            BOMs = [new BOM { Name = "Embalar", BaseQuantity = 1, Lines = [new BOMLine { LineNumber = 1, ProductId = component.Id, ProductQuantity = 2, UOMId = UOM.BaseUnitId }] }],
            ProductHandlingUnitTypeMappings = [new ProductHandlingUnitTypeMapping { HandlingUnitTypeId = pallet.Id, Quantity = 40, UOMId = UOM.BaseUnitId }],
            ProductEggSizeMappings = [new ProductEggSizeMapping { EggSizeId = eggSizeId }],
            ProductPackagings = [new ProductPackaging { Name = "Caixa 6", Quantity = 6, UOMId = UOM.BaseUnitId, ProductPackagingLines = [new ProductPackagingLine { LineNumber = 1, ProductId = component.Id, Quantity = 1, UOMId = UOM.BaseUnitId }] }],
            PackSpecProducts = [new PackSpecProduct { Name = "Ovos " + key, PackSpecId = packSpecId, Quantity = 40 }],
            ProductLocationStockSettings = [new ProductLocationStockSetting { LocationId = centre.Id, MinimumStock = 10 }],
        });

        var product = (await products.FindByIdAsync(productId, ProductUtil.EditIncludes))!;
        product.Name = "Ovos editados " + key;
        // The object read back is saved unchanged apart from its name, so every loaded child list
        // is sent to the server again.
        await products.SaveAsync(product);
        var saved = (await products.FindByIdAsync(productId, ProductUtil.EditIncludes))!;

        Assert.Equal("Ovos editados " + key, saved.Name);
        Assert.Equal(supplierId, Assert.Single(saved.ProductSuppliers!).SupplierId);
        Assert.Single(saved.ProductUoms!);
        // The nested Single calls check both levels: one BOM holding exactly one line, and that
        // line points at the component.
        Assert.Equal(component.Id, Assert.Single(Assert.Single(saved.BOMs!).Lines!).ProductId);
        Assert.Equal(pallet.Id, Assert.Single(saved.ProductHandlingUnitTypeMappings!).HandlingUnitTypeId);
        Assert.Equal(eggSizeId, Assert.Single(saved.ProductEggSizeMappings!).EggSizeId);
        Assert.Equal(component.Id, Assert.Single(Assert.Single(saved.ProductPackagings!).ProductPackagingLines!).ProductId);
        Assert.Equal(packSpecId, Assert.Single(saved.PackSpecProducts!).PackSpecId);
        Assert.Equal(centre.Id, Assert.Single(saved.ProductLocationStockSettings!).LocationId);
    }

    [Fact]
    public async Task TerminalAndItsTemplate_ReadWithTheirEditIncludesAndSavedBack_KeepRulesQuickLocationsAndScreens()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var templates = new ApiTerminalTemplateService(client.Get<IApiClient>(), client.Events);
        var terminals = new ApiTerminalService(client.Get<IApiClient>(), client.Events);
        var centre = await client.CreatePackingCentreAsync("PN" + key);
        // The series code is N plus the first three digits of the key, four characters in all.
        var series = await client.CreateSeriesAsync("N" + key[..3]);
        // The test takes whichever algorithm the registry lists last, so it follows the registry's
        // contents; the key is checked after the save to confirm it survives.
        var algorithmKey = new TradeLotCodeAlgorithmRegistry().GetAll().Last().Key;

        var templateId = await templates.SaveAsync(new TerminalTemplate
        {
            Name = "Modelo " + key, TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreenId = TerminalScreen.ShippingId, SortOrder = 1 }]
        });
        var terminalId = await terminals.SaveAsync(new Terminal
        {
            Code = "N" + key, Name = "Portátil " + key, TerminalTypeId = TerminalType.HandheldId, LocationId = centre.Id, SeriesId = series.Id,
            TerminalTemplateId = templateId, TradeLotCodeAlgorithmKey = algorithmKey,
            DocumentPrinter = "", DocumentReport = "", PalletLabelPrinter = "", PalletLabelReport = "", ExpPalletLabelPrinter = "",
            ExpPalletLabelReport = "", PackagingLabelPrinter = "", PackagingLabelReport = "", FreedotFolder = "",
            TerminalDocumentTemplateRules = [new TerminalDocumentTemplateRule { DocumentTypeId = DocumentType.EXId, Printer = "ZEBRA1", Report = "guia.frx" }],
            TerminalQuickLocations = [new TerminalQuickLocation { LocationId = centre.Id, SortOrder = 1 }],
        });

        // The template and the terminal are each read, renamed and saved in turn, and both are
        // re-read before any assert runs.
        var template = (await templates.FindByIdAsync(templateId, TerminalTemplateUtil.EditIncludes))!;
        template.Name = "Modelo editado " + key;
        await templates.SaveAsync(template);
        var terminal = await terminals.FindByIdAsync(terminalId, TerminalUtil.EditIncludes);
        terminal.Name = "Portátil editado " + key;
        await terminals.SaveAsync(terminal);
        var savedTemplate = (await templates.FindByIdAsync(templateId, TerminalTemplateUtil.EditIncludes))!;
        var saved = await terminals.FindByIdAsync(terminalId, TerminalUtil.EditIncludes);

        Assert.Equal(TerminalScreen.ShippingId, Assert.Single(savedTemplate.TerminalTemplateScreens!).TerminalScreenId);
        // A tuple compare checks the new name and the untouched algorithm key in one assert.
        Assert.Equal(("Portátil editado " + key, algorithmKey), (saved.Name, saved.TradeLotCodeAlgorithmKey));
        Assert.Equal(DocumentType.EXId, Assert.Single(saved.TerminalDocumentTemplateRules!).DocumentTypeId);
        Assert.Equal(centre.Id, Assert.Single(saved.TerminalQuickLocations!).LocationId);
    }

    [Fact]
    public async Task PackSpec_ReadWithItsEditIncludesAndSavedBack_KeepsOperationsLevelsMaterialsAndProducts()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var packSpecs = new ApiPackSpecService(client.Get<IApiClient>(), client.Events);
        var product = await client.CreateProductAsync("PP" + key, Gtin("0561" + key + "222"));
        var material = await client.CreateProductAsync("PQ" + key, Gtin("0561" + key + "333"));
        var pallet = (await client.Get<IHandlingUnitTypeService>().GetAllAsync()).Single(t => t.Code == HandlingUnitType.PalletCode);

        // The pack spec carries three child lists, one of them nested: an operation type, a level
        // holding one material, and one product.
        var packSpecId = await packSpecs.SaveAsync(new PackSpec
        {
            Code = "PP" + key, Name = "Paletização " + key, HandlingUnitTypeId = pallet.Id, IsActive = true,
            PackSpecOperationTypes = [new PackSpecOperationType { OperationTypeCode = OperationTypeCode.Outgoing }],
            PackSpecLevels = [new PackSpecLevel { LevelNumber = 1, PackSpecMaterials = [new PackSpecMaterial { ProductId = material.Id, Quantity = 1, UOMId = UOM.BaseUnitId }] }],
            PackSpecProducts = [new PackSpecProduct { Name = product.Name, ProductId = product.Id, Quantity = 40 }],
        });

        var packSpec = await packSpecs.FindByIdAsync(packSpecId, PackSpecUtil.EditIncludes);
        packSpec.Name = "Paletização editada " + key;
        await packSpecs.SaveAsync(packSpec);
        var saved = await packSpecs.FindByIdAsync(packSpecId, PackSpecUtil.EditIncludes);

        Assert.Equal("Paletização editada " + key, saved.Name);
        Assert.Equal(OperationTypeCode.Outgoing, Assert.Single(saved.PackSpecOperationTypes).OperationTypeCode);
        // The material sits inside the level, so both the level and its material list must come
        // back with one row each.
        Assert.Equal(material.Id, Assert.Single(Assert.Single(saved.PackSpecLevels).PackSpecMaterials!).ProductId);
        Assert.Equal(product.Id, Assert.Single(saved.PackSpecProducts).ProductId);
    }

    [Fact]
    public async Task EggGrader_ReadWithItsEditIncludesAndSavedBack_KeepsItsEquipmentsConsumables()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var graders = client.Get<IEggGraderService>();
        var consumable = await client.CreateProductAsync("PG" + key, Gtin("0561" + key + "444"));
        var grader = await client.CreateEggGraderAsync("G" + key, await client.CreatePackingCentreAsync("PG" + key));
        // The equipment list is attached to the grader the helper returned, so this first save
        // adds one equipment with one consumable under it.
        grader.EggGraderEquipments = [new EggGraderEquipment { Name = "Etiquetadora", EggGraderTrack = 1,
            EggGraderEquipmentConsumables = [new EggGraderEquipmentConsumable { ProductId = consumable.Id, RatePerThousandEggs = 2, UOMId = UOM.BaseUnitId }] }];
        await graders.SaveAsync(grader);

        var loaded = (await graders.FindByIdAsync(grader.Id!.Value, EggGraderUtil.EditIncludes))!;
        // The loaded record is saved with no changes at all; the re-read then shows whether the
        // two-level equipment and consumable list survived.
        await graders.SaveAsync(loaded);
        var saved = (await graders.FindByIdAsync(grader.Id.Value, EggGraderUtil.EditIncludes))!;

        Assert.Equal(consumable.Id, Assert.Single(Assert.Single(saved.EggGraderEquipments!).EggGraderEquipmentConsumables!).ProductId);
    }

    /// <summary>
    /// Appends the check digit that GtinUtil computes over the body, giving a 14-digit code for the
    /// 13-digit bodies used here.
    /// </summary>
    private static string Gtin(string body) => body + GtinUtil.CalculateCheckDigit(body);
}
