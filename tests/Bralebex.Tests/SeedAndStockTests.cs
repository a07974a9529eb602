/*
 * Drives the client against the shared in-process server to check stock moves, production runs,
 * seeded reference rows and an Excel round trip. Each test makes its own codes from a random key,
 * so tests sharing the server and its database do not collide. CreateRunAsync and ReceiveAsync
 * build the grader, terminal, run, lot, pallets and receipt document that the stock and run tests
 * start from. Gtin appends the check digit to thirteen digits. The Excel test registers import and
 * export services on its client, and RoundTripAsync compares the first sheet's rows, exported and
 * re-exported, as text.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Client.Services;
using Bralebex.Core.Caching;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.ImportExport;
using Bralebex.ImportExport.Configurations;
using Bralebex.ImportExport.Services;
using ClosedXML.Excel;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

/// <summary>
/// Stock moves, production runs with several batches, the seeded rows the code names
/// and the Excel round trip, through the client against the server.
/// </summary>
[Collection(ServerCollection.Name)]
public class SeedAndStockTests(ServerFixture server)
{
    /// <summary>
    /// A six-digit number from 100000 to 999998; the tests prefix it with letters so each entity
    /// code is distinct per test, and some take its first three digits for a series code.
    /// </summary>
    private static string Key() => Random.Shared.Next(100000, 999999).ToString();

    [Fact]
    public async Task TwoReceivedPallets_MovedToAnotherLocation_TheStockFollows()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var from = await client.CreatePackingCentreAsync("MA" + key);
        var to = await client.CreatePackingCentreAsync("MB" + key);
        var series = await client.CreateSeriesAsync("M" + key[..3]);
        var product = await client.CreateProductAsync("PM" + key, Gtin("0561" + key + "111"));
        // Two pallets, of 12 and 24, are received into the first centre in one lot.
        var pallets = await ReceiveAsync(client, key, series, from, product, 12, 24);

        // Both pallets go to the second centre under the same series; one move comes back per
        // pallet.
        var moves = await client.Hub.Document_MoveHandlingUnitsAsync(series.Id!.Value, to.Id!.Value, pallets.Select(p => p.Id!.Value).ToList());
        var levels = await client.Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter { ProductIds = [product.Id!.Value] });

        Assert.Equal(2, moves.Count);
        // Ordering by quantity lines the levels up with the pallets, since 12 is less than 24.
        Assert.Equal([(to.Id, pallets[0].Id, 12m), (to.Id, pallets[1].Id, 24m)],
            levels.Select(l => (l.Location.Id, l.HandlingUnit!.Id, l.Quantity)).OrderBy(l => l.Item3));
    }

    /// <summary>
    /// Two supplies on zones of their own open a batch each; a box on each, a pallet on the first,
    /// and once finalized the pallet is in stock at the run's destination.
    /// </summary>
    [Fact]
    public async Task ProductionRunWithTwoSupplies_OpensABatchForEach_AndItsPalletIsInStockOnceFinalized()
    {
        await using var client = await server.ConnectClientAsync();
        // The run comes with two waiting supplies, one on each grader zone, and the packing centre
        // it finishes into.
        var (runId, supplyIds, destination) = await CreateRunAsync(client, Key(), "draralix_new");
        var runs = client.Get<IProductionRunService>();
        var product = await client.CreateProductAsync("PR" + Key(), Gtin("0562" + Key() + "222"));
        // The first packaging's GTIN, which each box confirmation scans.
        var gtin = product.ProductPackagings![0].GTIN!;

        foreach (var supplyId in supplyIds)
            await runs.ActivateSupplyAsync(runId, supplyId);
        // Lanes 1 and 2 are the two lanes the run's grader maps its zones to.
        await runs.AddProductAsync(runId, new ProductionRunProduct { ProductId = product.Id, ProductPackagingId = product.ProductPackagings[0].Id, LanesStr = "1,2", PlannedQuantity = 100 });
        await runs.StartAllProductsAsync(runId);
        // Read after the products start, with the includes, so the batches and the supplies' batch
        // rows are loaded.
        var run = await runs.FindByIdAsync(runId, ProductionRunUtil.Includes);
        var runProduct = Assert.Single(run!.ProductionRunProducts!);
        foreach (var batch in run.ProductionBatches!)
            await runs.ConfirmBoxManualAsync(runId, batch.Id!.Value, gtin);
        // A pallet of 24 on the first batch only; the returned id is the handling unit looked up
        // in stock below.
        var pallet = await runs.ConfirmPalletAsync(runId, run.ProductionBatches![0].Id!.Value, runProduct.Id!.Value, 24);
        foreach (var supplyBatch in run.ProductionRunSupplies!.SelectMany(s => s.ProductionRunSupplyBatches!))
            await runs.ConfirmSupplyBatchAsync(runId, supplyBatch.ProductionBatchId!.Value, supplyBatch.Id!.Value, 0, 0);
        foreach (var batch in run.ProductionBatches)
        {
            await runs.ConfirmBatchFinishedProductsAsync(runId, batch.Id!.Value);
            await runs.ConfirmBatchByproductsAsync(runId, batch.Id.Value);
        }
        await runs.FinalizeProductionRunAsync(runId, false);
        var level = Assert.Single(await client.Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter { HandlingUnitIds = [pallet] }));

        Assert.Equal(2, run.ProductionBatches.Count);
        // A trade lot code is L, five digits and one letter from A to W.
        Assert.All(run.ProductionBatches, b => Assert.Matches("^L[0-9]{5}[A-W]$", b.TradeLotCode));
        // The pallet ends at the run's destination, which is also the grader's packing centre.
        Assert.Equal((destination.Id, product.Id, 24m), (level.Location.Id, level.Product.Id, level.Quantity));
    }

    [Fact]
    public async Task Replenishment_IsMovedToTheRunsLocation_AndReturned()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        // Only the run is needed here; its supplies and destination are unused.
        var (runId, _, _) = await CreateRunAsync(client, key, "draralix_new");
        var run = await client.Get<IProductionRunService>().FindByIdAsync(runId);
        var store = await client.CreatePackingCentreAsync("RS" + key);
        var product = await client.CreateProductAsync("PS" + key, Gtin("0563" + key + "333"));
        // One pallet of 30 is received at a separate store, away from the run's locations.
        var pallet = Assert.Single(await ReceiveAsync(client, key, await client.CreateSeriesAsync("S" + key[..3]), store, product, 30));
        var inventory = client.Get<IInventoryService>();
        var filter = new InventoryFilter { HandlingUnitIds = [pallet.Id!.Value] };

        // The whole stock level of 30 is handed to the run as replenishment.
        await client.Get<IProductionRunService>().AddReplenishmentAsync(runId, StockLevelReference.FromStockLevel(Assert.Single(await inventory.GetStockLevelsAsync(filter))), 30);
        var atRun = Assert.Single(await inventory.GetStockLevelsAsync(filter));
        // All 30 go back, named to the store they came from.
        await client.Get<IProductionRunService>().ReturnReplenishmentAsync(runId, StockLevelReference.FromStockLevel(atRun), 30, store.Id!.Value);
        var returned = Assert.Single(await inventory.GetStockLevelsAsync(filter));

        // Replenishment lands at the run's origin location, not its destination.
        Assert.Equal((run!.OriginLocationId, 30m), (atRun.Location.Id, atRun.Quantity));
        Assert.Equal((store.Id, 30m), (returned.Location.Id, returned.Quantity));
    }

    /// <summary>
    /// 360 eggs in boxes of 12, cases of 10 boxes and one pallet need 30 boxes, 3 cases and the
    /// pallet.
    /// </summary>
    [Fact]
    public async Task PackagingMaterials_OfAThreeLevelPackSpec_CountTheCasesTheBoxesFill()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var store = await client.CreatePackingCentreAsync("PK" + key);
        // The base unit with factor 1, so the quantities are counted without conversion.
        var unit = new UOM { Id = UOM.BaseUnitId, Factor = 1 };
        // Builds a level with one material, whose product exists only in this request and is never
        // saved.
        PackSpecLevel Level(int number, decimal quantity, string reference)
        {
            var material = new Product { Id = Guid.NewGuid(), Reference = reference + key, Name = reference + key };
            return new PackSpecLevel { LevelNumber = number, PackSpecMaterials = [new PackSpecMaterial { ProductId = material.Id, Product = material, Quantity = quantity, UOM = unit }] };
        }
        // Level 1 holds 12 eggs per box, level 2 holds 10 boxes per case and level 3 one pallet:
        // 360 / 12 = 30 boxes and 30 / 10 = 3 cases.
        var packSpecProduct = new PackSpecProduct { TotalQuantityUOM = unit, PackSpec = new PackSpec { PackSpecLevels = [Level(1, 12, "CX"), Level(2, 10, "CA"), Level(3, 1, "PL")] } };

        var materials = await client.Hub.PackagingMaterial_GetPackagingMaterialStockAsync(packSpecProduct, 360, store.Id!.Value);

        // The materials come back in level order: boxes, cases, pallet.
        Assert.Equal([30m, 3m, 1m], materials.Select(m => m.RequiredQuantity));
    }

    [Fact]
    public async Task SupplyOnATerminalWithAnUnknownAlgorithmKey_IsRefusedNamingTheKey()
    {
        await using var client = await server.ConnectClientAsync();
        // CK1 is the algorithm key this test expects the server to refuse.
        var (runId, supplyIds, _) = await CreateRunAsync(client, Key(), "CK1");

        var error = await Assert.ThrowsAsync<HubException>(() => client.Get<IProductionRunService>().ActivateSupplyAsync(runId, supplyIds[0]));

        // The message names the key inside single quotes.
        Assert.Contains("'CK1'", error.Message);
    }

    /// <summary>
    /// The RP type is the production reconciliation, so the server checks an RP on save (one
    /// without its run is refused); GT is external; the four production systems are listed.
    /// </summary>
    [Fact]
    public async Task SeededRows_ReadAsTheCodeExpects()
    {
        await using var client = await server.ConnectClientAsync();
        var types = await client.Hub.DocumentType_GetAllAsync();
        var systems = await client.Hub.EggProductionSystem_GetAllAsync();
        // A series of its own for the reconciliation document that is meant to fail.
        var series = await client.CreateSeriesAsync("R" + Key()[..3]);

        Assert.Equal(OperationType.ProductionReconciliation, types.Single(t => t.Code == DocumentType.RPCode).OperationType);
        Assert.Equal(OperationType.External, types.Single(t => t.Code == DocumentType.GTCode).OperationType);
        // Exactly four seeded systems, codes 0 to 3, with the names the seed gives them.
        Assert.Equal([(0, "Biológico"), (1, "Ar livre"), (2, "Solo"), (3, "Gaiola")], systems.OrderBy(s => s.Code).Select(s => (s.Code, s.Name)));
        // An RP draft with no production run attached must be refused on save.
        await Assert.ThrowsAsync<HubException>(() => client.Get<IDocumentService>().SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RPId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Today
        }));
    }

    /// <summary>
    /// Each sheet, exported and imported, reads the same when the imported rows are exported again.
    /// </summary>
    [Fact]
    public async Task CustomersSuppliersAndProducts_ExportedToXlsx_ImportBackEqual()
    {
        // The default client lacks the import and export services, so this client adds them and
        // the services they use.
        await using var client = await server.ConnectClientAsync(configure: s =>
        {
            s.AddSingleton<IServiceCache, MemoryServiceCache>();
            s.AddTransient<ICountryService, ApiCountryService>();
            s.AddTransient<ISupplierService, ApiSupplierService>();
            s.AddTransient<IProductTypeService, ApiProductTypeService>();
            s.AddTransient<IUOMService, ApiUOMService>();
            s.AddTransient<IStockTrackingTypeService, ApiStockTrackingTypeService>();
            s.AddTransient<CustomerConfiguration>();
            s.AddTransient<SupplierConfiguration>();
            s.AddTransient<ProductConfiguration>();
            // The mapping provider resolves each configuration from the container, so whatever
            // those configurations need must be registered above.
            s.AddSingleton(p =>
            {
                var mappingProvider = new MappingProvider();
                mappingProvider.RegisterMappingConfiguration(p.GetRequiredService<CustomerConfiguration>());
                mappingProvider.RegisterMappingConfiguration(p.GetRequiredService<SupplierConfiguration>());
                mappingProvider.RegisterMappingConfiguration(p.GetRequiredService<ProductConfiguration>());
                return mappingProvider;
            });
            s.AddTransient<ImportService>();
            s.AddTransient<ListExportService>();
        });
        var key = Key();
        var customers = client.Get<ICustomerService>();
        var suppliers = client.Get<ISupplierService>();
        var products = client.Get<IProductService>();
        var portugal = (await client.Hub.Country_GetAllAsync(null, false)).Single(c => c.Iso2 == "PT");
        var customer = new Customer { Code = "XC" + key, VatNumber = "5" + key, Name = "Cliente " + key, Phone = "21", Mobile = "91", Email = "c@x.pt", CAE = "10", IsActive = true };
        customer.Id = await customers.AddAsync(customer);
        var supplierIds = new List<Guid>();
        // One supplier with Portugal and one with no country; the list count suffixes the codes as
        // 0 then 1.
        foreach (var countryId in new[] { portugal.Id, null })
            supplierIds.Add(await suppliers.SaveAsync(new Supplier
            {
                Code = "XS" + key + supplierIds.Count, VatNumber = "6" + key, Name = "Fornecedor", Address = "Rua", City = "Leiria", PostalCode = "2400",
                CountryId = countryId, Phone = "", Mobile = "", Email = "", CAE = ""
            }));
        var productId = await products.AddAsync(new Product
        {
            Reference = "XP" + key, Name = "Ovos " + key, GTIN = Gtin("0564" + key + "444"), AltReference = "ALT" + key, IsActive = true,
            ProductTypeId = ProductType.PackagedEggId, UOMId = UOM.BaseUnitId, StockTrackingTypeId = server.LotStockTrackingTypeId
        });
        // Includes, so the country, product type and UOM are loaded on the rows being exported.
        string[] supplierIncludes = [nameof(Supplier.Country)], productIncludes = [nameof(Product.ProductType), nameof(Product.UOM)];

        // ids.Single() requires the import to create or update exactly one customer.
        var customerSheets = await RoundTripAsync<Customer>(client, [customer], async ids => [(await customers.FindByIdAsync(ids.Single()))!]);
        var supplierSheets = await RoundTripAsync<Supplier>(client,
            [.. await Task.WhenAll(supplierIds.Select(async id => (await suppliers.FindByIdAsync(id, supplierIncludes))!))],
            async ids => [.. await Task.WhenAll(ids.Select(async id => (await suppliers.FindByIdAsync(id, supplierIncludes))!))]);
        var productSheets = await RoundTripAsync<Product>(client, [(await products.FindByIdAsync(productId, productIncludes))!],
            async ids => [(await products.FindByIdAsync(ids.Single(), productIncludes))!]);

        Assert.Equal(customerSheets.Exported, customerSheets.Imported);
        Assert.Equal(supplierSheets.Exported, supplierSheets.Imported);
        // The supplier with suffix 1, the one saved with no country, keeps its fields in order
        // with an empty cell after the postal code.
        Assert.Contains(supplierSheets.Imported, row => row.StartsWith($"XS{key}1|6{key}|Fornecedor|Rua|Leiria|2400||"));
        Assert.Equal(productSheets.Exported, productSheets.Imported);
    }

    /// <summary>
    /// Exports the items, imports the file, and exports what the import saved (read back by the
    /// ids it created or updated); returns both sheets' rows.
    /// </summary>
    private static async Task<(List<string> Exported, List<string> Imported)> RoundTripAsync<T>(TestClient client, List<T> items, Func<List<Guid>, Task<List<T>>> readBack)
        where T : BaseEntity, new()
    {
        var export = client.Get<ListExportService>();
        // Exports just these rows, not every row on the server.
        var file = await export.ExportAsync(items);
        var result = await client.Get<ImportService>().ImportFromXlsxAsync<T>(new MemoryStream(file));
        // Created ids come before updated ids; readBack turns them into the entities exported the
        // second time.
        var again = await export.ExportAsync(await readBack([.. result.CreatedIds, .. result.UpdatedIds]));
        // The sheets are compared as row text, so equal rows mean the round trip lost no cell.
        return (Rows(file), Rows(again));
    }

    private static List<string> Rows(byte[] xlsx)
    {
        using var workbook = new XLWorkbook(new MemoryStream(xlsx));
        var sheet = workbook.Worksheet(1);
        // Every row is joined across columns 1 to the last used one, so empty cells stay in place;
        // cells A, empty, C give A||C.
        var columns = sheet.LastColumnUsed()!.ColumnNumber();
        return sheet.RowsUsed().Select(r => string.Join("|", Enumerable.Range(1, columns).Select(c => r.Cell(c).GetString()))).ToList();
    }

    /// <summary>
    /// The back office exports a whole sheet; this exports the given rows, so other tests' data
    /// stays out.
    /// </summary>
    private sealed class ListExportService(MappingProvider mappingProvider) : ExportService(mappingProvider)
    {
        /// <summary>
        /// Exposes the base class's list export, which takes the rows as given.
        /// </summary>
        public Task<byte[]> ExportAsync<T>(List<T> items) => ExportToXlsxAsync(items);
    }

    /// <summary>
    /// Receives the pallets of the product at the location (an RM document with one allocation per
    /// pallet, in one lot) and posts it.
    /// </summary>
    private static async Task<List<HandlingUnit>> ReceiveAsync(TestClient client, string key, Series series, Location location, Product product, params decimal[] quantities)
    {
        // One lot, coded from the key and product reference, holds every pallet of this receipt.
        var lot = await client.CreateLotAsync("L" + key + product.Reference, product, series);
        var pallets = new List<HandlingUnit>();
        foreach (var _ in quantities)
            pallets.Add(await client.CreatePalletAsync("3" + Random.Shared.NextInt64(10_000_000_000_000_000, 99_999_999_999_999_999), series, location));
        var supplier = new Supplier { Code = "FR" + key + product.Reference, VatNumber = "5" + key, Name = "Fornecedor " + key };
        // Built directly, since the default client registers no ISupplierService.
        supplier.Id = await new ApiSupplierService(client.Get<IApiClient>()).SaveAsync(supplier);
        var documents = client.Get<IDocumentService>();
        var id = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RMId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Today,
            SupplierId = supplier.Id, DestinationLocationId = location.Id,
            DocumentLines =
            [
                new DocumentLine
                {
                    // The line quantity is the sum of its allocations, 12 + 24 = 36 for two
                    // pallets; allocation i goes onto pallet i.
                    LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = quantities.Sum(),
                    DocumentLineAllocations = [.. quantities.Select((q, i) => new DocumentLineAllocation
                    {
                        ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = q, DestinationLocationId = location.Id, LotId = lot.Id, DestinationHandlingUnitId = pallets[i].Id
                    })]
                }
            ]
        });
        // Finishing the draft posts it, which is what puts the pallets in stock.
        await documents.SetDocumentStatusAsync(id, DocumentStatus.FinishedCode);
        return pallets;
    }

    /// <summary>
    /// A grader with two zones of their own (tracks 1-2 on lane 1, tracks 3-4 on lane 2), its main
    /// production terminal with the algorithm key, and a run in progress from one location to
    /// another with two waiting supplies, one on each zone, from producer sites of two production
    /// systems. Returns the run, the supplies and the destination.
    /// </summary>
    private static async Task<(Guid RunId, List<Guid> SupplyIds, Location Destination)> CreateRunAsync(TestClient client, string key, string algorithmKey)
    {
        var origin = await client.CreatePackingCentreAsync("RO" + key);
        var destination = await client.CreatePackingCentreAsync("RD" + key);
        var grader = await client.CreateEggGraderAsync("G" + key, destination);
        // Four tracks on two lanes, with each zone mapped to a lane of its own.
        grader.NumTracks = 4;
        grader.NumEggGraderLanes = 2;
        grader.ZoneLaneMappingStr = "1:1,2:2";
        await client.Get<IEggGraderService>().UpdateAsync(grader);
        var series = await client.CreateSeriesAsync("P" + key[..3]);
        // A template with the production screen for the terminal below.
        var templateId = await new ApiTerminalTemplateService(client.Get<IApiClient>(), client.Events).AddAsync(new TerminalTemplate
        {
            Name = "Produção " + key, TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreenId = TerminalScreen.ProductionId, SortOrder = 1 }]
        });
        // The terminal sits at the destination with the grader, so its algorithm key applies when
        // the run's supplies are activated; the printer and report fields are set to empty
        // strings.
        await new ApiTerminalService(client.Get<IApiClient>(), client.Events).AddAsync(new Terminal
        {
            Code = "T" + key, Name = "Produção " + key, TerminalTypeId = TerminalType.FixedId, LocationId = destination.Id, SeriesId = series.Id,
            TerminalTemplateId = templateId, EggGraderId = grader.Id, TradeLotCodeAlgorithmKey = algorithmKey,
            DocumentPrinter = "", DocumentReport = "", PalletLabelPrinter = "", PalletLabelReport = "", ExpPalletLabelPrinter = "",
            ExpPalletLabelReport = "", PackagingLabelPrinter = "", PackagingLabelReport = "", FreedotFolder = ""
        });
        var runs = client.Get<IProductionRunService>();
        // Saved already in progress, from origin to destination, with the destination as packing
        // centre.
        var runId = await runs.SaveAsync(new ProductionRun
        {
            Date = DateTime.Today, StartDateTime = DateTime.Now, EggGraderId = grader.Id, PackingCenterLocationId = destination.Id,
            OriginLocationId = origin.Id, DestinationLocationId = destination.Id, ProductionRunStatusId = ProductionRunStatus.InProgressId
        });
        var systems = await client.Hub.EggProductionSystem_GetAllAsync();
        // Zone 1 gets a site of production system 1 and zone 2 one of system 2.
        foreach (var (zone, system) in new[] { ("1", 1), ("2", 2) })
        {
            // The site code joins system, PT, key and zone, and the supply below repeats it as its
            // producer code.
            var siteId = await client.Hub.EggProducerSite_AddAsync(new EggProducerSite
            {
                Code = $"{system}PT{key}{zone}", AltCode = "A" + zone, EggProducerTypeCode = EggProducerTypeCode.Internal,
                EggProductionSystemId = systems.Single(s => s.Code == system).Id
            });
            await runs.AddSupplyAsync(runId, new ProductionRunSupply { EggProducerSiteId = siteId, EggProducerCode = $"{system}PT{key}{zone}", LayDate = DateTime.Today, ZonesStr = zone });
        }
        // Reloaded with its supplies to learn the ids the server gave them.
        var run = await runs.FindByIdAsync(runId, [nameof(ProductionRun.ProductionRunSupplies)]);
        // Sorted by sort order, so index 0 is the first supply added.
        return (runId, run!.ProductionRunSupplies!.OrderBy(s => s.SortOrder).Select(s => s.Id!.Value).ToList(), destination);
    }

    private static string Gtin(string first13)
    {
        // Digits at even indexes weigh 3 and the others 1; for 0000000000001 the last digit sits
        // at index 12, the sum is 3, and the check digit is (10 - 3) % 10 = 7, while a sum of 30
        // gives (10 - 0) % 10 = 0.
        var sum = first13.Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
        return first13 + (10 - sum % 10) % 10;
    }
}
