/*
 * Connects a client to the shared server fixture, takes a service from that client's container and
 * round-trips data through it, then asserts on what comes back from the server. Each test makes
 * its own records with codes that no other test here uses (TRC1, DOC, INV, RUN, BAR, RPL, SRCH),
 * because all of them share one server. The two view-model tests also point the static
 * ServiceLocator at the client's provider, since the view models resolve their services through
 * it. CreateStockScenarioAsync and NewStockInventory build the location, series, product, lot and
 * pallet and a draft SI that puts a quantity of the product there.
 */
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;
using Bralebex.UI.Interfaces;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

/// <summary>
/// The client library's Api*Services and BarcodeProcessor against the running server.
/// </summary>
[Collection(ServerCollection.Name)]
public class ClientServiceTests(ServerFixture server)
{
    [Fact]
    public async Task CarrierService_AddsFindsUpdatesAndDeletesThroughTheHub()
    {
        // The client is disposed when the test ends, through await using.
        await using var client = await server.ConnectClientAsync();
        var carriers = client.Get<ICarrierService>();

        var id = await carriers.SaveAsync(new Carrier { Code = "TRC1", VatNumber = "500000001", Name = "Transportes", CarrierTypeCode = CarrierTypeCode.External });
        var stored = await carriers.FindByCodeAsync("TRC1");
        stored!.Name = "Transportes Lda";
        await carriers.SaveAsync(stored);
        var updated = await carriers.FindByIdAsync(id);
        // The deletion is soft: after it, FindByIdAsync returns null, but GetAllAsync with
        // includeDeleted still lists the carrier with IsDeleted set.
        var deleted = await carriers.DeleteAsync(updated!);

        // This checks that the lookup by code found the row that the first save created.
        Assert.Equal(id, stored.Id);
        Assert.Equal(CarrierTypeCode.External, stored.CarrierTypeCode);
        Assert.Equal("Transportes Lda", updated.Name);
        Assert.True(deleted);
        Assert.Null(await carriers.FindByIdAsync(id));
        Assert.Contains(await carriers.GetAllAsync(includeDeleted: true), c => c.Id == id && c.IsDeleted);
    }

    [Fact]
    public async Task DocumentService_SavesADocumentWithALineAndAllocation_AndReadsItBack()
    {
        await using var client = await server.ConnectClientAsync();
        // The GTIN and SSCC differ in every test so the shared server never sees a duplicate.
        var (location, series, product, lot, pallet) = await CreateStockScenarioAsync(client, "DOC", "05601234567892", "356000000000000015");
        var documents = client.Get<IDocumentService>();

        var id = await documents.SaveDocumentAsync(NewStockInventory(location, series, product, lot, pallet, 10));
        // The include path asks for the lines together with their allocations, which the
        // assertions below read.
        var document = await documents.FindByIdAsync(id, ["DocumentLines.DocumentLineAllocations"]);

        // The series is new, so the first document gets number 1. The barcode is "SI", then the
        // series code, then the number padded to six digits, for example SIDOC000001.
        Assert.Equal(1, document.Number);
        Assert.Equal($"SI{series.Code}000001", document.Barcode);
        Assert.Equal(location.Name, document.DestinationLocationName);
        var line = Assert.Single(document.DocumentLines!);
        // The server fills the line's description and reference from the product. The document
        // built in NewStockInventory sets neither of them.
        Assert.Equal(product.Name, line.Description);
        Assert.Equal(product.Reference, line.ProductReference);
        var allocation = Assert.Single(line.DocumentLineAllocations);
        Assert.Equal((lot.Id, pallet.Id, 10m), (allocation.LotId, allocation.DestinationHandlingUnitId, allocation.MainUOMQuantity));
    }

    [Fact]
    public async Task InventoryService_StockFollowsTheDocumentStatus()
    {
        await using var client = await server.ConnectClientAsync();
        var (location, series, product, lot, pallet) = await CreateStockScenarioAsync(client, "INV", "09506000134352", "356000000000000022");
        var documents = client.Get<IDocumentService>();
        var inventory = client.Get<IInventoryService>();
        // Filtering by this product's id keeps stock that other tests put on the shared server out
        // of the result.
        var filter = new InventoryFilter { ProductIds = [product.Id!.Value] };

        var id = await documents.SaveDocumentAsync(NewStockInventory(location, series, product, lot, pallet, 24));
        // A draft moves no stock, so nothing is listed until the status is set to finished.
        var whileDraft = await inventory.GetStockLevelsAsync(filter);
        await documents.SetDocumentStatusAsync(id, DocumentStatus.FinishedCode);
        var level = Assert.Single(await inventory.GetStockLevelsAsync(filter));

        Assert.Empty(whileDraft);
        // One tuple comparison checks the location, lot, pallet and quantity of the single stock
        // level together.
        Assert.Equal((location.Id, lot.Id, pallet.Id, 24m), (level.Location.Id, level.Lot!.Id, level.HandlingUnit!.Id, level.Quantity));
    }

    [Fact]
    public async Task ProductionRunService_RunTakesAProductUntilItIsFinalized()
    {
        await using var client = await server.ConnectClientAsync();
        var packingCentre = await client.CreatePackingCentreAsync("PCRUN");
        var grader = await client.CreateEggGraderAsync("RUN1", packingCentre);
        var product = await client.CreateProductAsync("RUNP", "05601234567908");
        var runs = client.Get<IProductionRunService>();

        var runId = await runs.SaveAsync(new ProductionRun
        {
            Date = DateTime.Today, StartDateTime = DateTime.Now, EggGraderId = grader.Id, PackingCenterLocationId = packingCentre.Id,
            ProductionRunStatusId = ProductionRunStatus.InProgressId
        });
        // The product is added to the run that is in progress, with 360 planned.
        await runs.AddProductAsync(runId, new ProductionRunProduct { ProductId = product.Id, PlannedQuantity = 360 });
        // ProductionRunUtil.Includes loads the run's products with their production states, and
        // the assertions read those states.
        var unfinished = await runs.FindUnfinishedByEggGraderIdAsync(grader.Id!.Value, ProductionRunUtil.Includes);
        await runs.FinalizeProductionRunAsync(runId, false);
        var finished = await runs.FindByIdAsync(runId, ProductionRunUtil.Includes);

        Assert.Equal(runId, unfinished.Id);
        var runProduct = Assert.Single(unfinished.ProductionRunProducts!);
        // A product that has just been added to the run starts in the pending state.
        Assert.Equal((product.Id, 360m, ProductionState.PendingCode), (runProduct.ProductId, runProduct.PlannedQuantity, runProduct.ProductionState!.Code));
        Assert.Equal(ProductionRunStatus.FinishedId, finished.ProductionRunStatusId);
        Assert.Equal(ProductionState.FinishedCode, Assert.Single(finished.ProductionRunProducts!).ProductionState!.Code);
        // Once the run is finalized, the grader has no unfinished run, so the lookup returns null.
        Assert.Null(await runs.FindUnfinishedByEggGraderIdAsync(grader.Id.Value));
        // The server refuses a product added to a finished run, and over SignalR that refusal
        // reaches the client as a HubException.
        await Assert.ThrowsAsync<HubException>(() => runs.AddProductAsync(runId, new ProductionRunProduct { ProductId = product.Id }));
    }

    [Fact]
    public async Task BarcodeProcessor_TurnsAGs1StringAndTheBoxQr_IntoTheServersProductLotAndHandlingUnit()
    {
        await using var client = await server.ConnectClientAsync();
        // The same GTIN and SSCC are used both to create the data and to build the scanned strings
        // below.
        const string gtin = "05601234567915", sscc = "356000000000000039";
        var (_, _, product, lot, pallet) = await CreateStockScenarioAsync(client, "BAR", gtin, sscc);
        var processor = client.Get<BarcodeProcessor>();
        // InitializeAsync has to run before ProcessOutgoing.
        await processor.InitializeAsync();

        // The GS1 application identifiers 00, 01 and 10 carry the SSCC, the GTIN and the lot code.
        var gs1 = await processor.ProcessOutgoing($"^00{sscc}01{gtin}10{lot.Code}");
        // Box QR fields are separated by '!' and the string ends with '*'. Only the GTIN and the
        // lot code in it are checked here.
        var boxQr = await processor.ProcessOutgoing($"001{gtin}!{lot.Code}!31-12-2030!12!G1!P1!LP000001!OP1!3!BOX0001!{product.Name}*");
        var unknown = await processor.ProcessOutgoing("NOT-A-CODE");

        // The product has exactly one packaging, and both codes must resolve to it.
        var packagingId = Assert.Single(product.ProductPackagings!).Id;
        Assert.Equal((BarcodeType.GS1, product.Id, packagingId), (gs1.BarcodeType, gs1.ProductId, gs1.ProductPackagingId));
        // The processor only returns the SSCC. The test looks it up as a handling unit to show
        // that it names the pallet.
        Assert.Equal(pallet.Id, (await client.Get<IHandlingUnitService>().FindByLabelCodeAsync(gs1.Gs1Data!.Sscc!))!.Id);
        Assert.Equal(lot.Id, await FindLotIdAsync(client, product, gs1.Gs1Data.BatchOrLot!));
        Assert.Equal((BarcodeType.DraralixBoxQR, product.Id, packagingId), (boxQr.BarcodeType, boxQr.ProductId, boxQr.ProductPackagingId));
        Assert.Equal(lot.Id, await FindLotIdAsync(client, product, boxQr.DraralixBoxQrData!.LotCode));
        Assert.Equal(BarcodeType.Unknown, unknown.BarcodeType);
    }

    /// <summary>
    /// The label reprint dialog opens on the day's documents received at the warehouse and lists
    /// each of their pallets once.
    /// </summary>
    [Fact]
    public async Task ReprintLabelsViewModel_ListsEachPalletOfTheDayOnce()
    {
        // These services are added to the client's container before the view model is built.
        await using var client = await server.ConnectClientAsync(configure: services =>
        {
            services.AddTransient<ICompanyService, ApiCompanyService>();
            services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();
            services.AddTransient<IReportFileService, ApiReportFileService>();
            services.AddTransient<DocumentPrintingService>();
        });
        var (location, series, product, lot, pallet) = await CreateStockScenarioAsync(client, "RPL", "05601234567939", "356000000000000053");
        await client.Get<IDocumentService>().SaveDocumentAsync(NewStockInventory(location, series, product, lot, pallet, 12));
        // The view model resolves its services through the static ServiceLocator, so the locator
        // must point at this client first.
        ServiceLocator.ServiceProvider = client.Get<IServiceProvider>();

        var viewModel = new ReprintLabelsViewModel(new DocumentType { Id = DocumentType.SIId }, "printer", "report", [location], location);
        // The loop polls every 50 ms for up to 10 s, which is 200 polls. If it times out,
        // Assert.Single below fails.
        for (var waited = 0; viewModel.HandlingUnits.Count == 0 && waited < 10000; waited += 50)
            await Task.Delay(50);
        // Time for any other load that the opening started to finish.
        await Task.Delay(500);

        // Assert.Single proves that the pallet is listed only once.
        Assert.Equal(pallet.Id, Assert.Single(viewModel.HandlingUnits).Value.Id);
    }

    /// <summary>
    /// The grader product search dialog lists, once searched, only the products whose code or
    /// name holds what was typed.
    /// </summary>
    [Fact]
    public async Task EggGraderProductSearchViewModel_SearchListsOnlyTheMatchingProducts()
    {
        // The TerminalUI from BarnEntrySyncTests stands in for the UI thread and is disposed at
        // the end of the test.
        using var ui = new BarnEntrySyncTests.TerminalUI();
        await using var client = await server.ConnectClientAsync(configure: services =>
        {
            services.AddTransient<IEggGraderProductService, ApiEggGraderProductService>();
            // A singleton registration makes every RunOnUIThreadAsync call of the view model go
            // through ui.
            services.AddSingleton<IUIThreadHelper>(ui);
        });
        var grader = await client.CreateEggGraderAsync("SRCH", await client.CreatePackingCentreAsync("PCSRCH"));
        var products = client.Get<IEggGraderProductService>();
        await products.SaveAsync(new EggGraderProduct { EggGraderId = grader.Id, Code = "SRCH-L", Name = "Ovos L" });
        await products.SaveAsync(new EggGraderProduct { EggGraderId = grader.Id, Code = "SRCH-M", Name = "Ovos M" });
        ServiceLocator.ServiceProvider = client.Get<IServiceProvider>();

        var viewModel = new EggGraderProductSearchViewModel();
        // Items is filled inside RunOnUIThreadAsync, so the test reads it there too. It counts
        // only SRCH- codes so that products from other tests are ignored.
        for (var waited = 0; !await ui.RunOnUIThreadAsync(() => viewModel.Items.Count(i => i.Code.StartsWith("SRCH-")) == 2) && waited < 10000; waited += 50)
            await Task.Delay(50);
        // The query is in lower case, yet the assertion expects SRCH-M, so the match ignores case.
        // It must also leave out SRCH-L.
        viewModel.SearchQuery = "srch-m";
        // SearchCommand awaits RefreshItemsAsync: OnRefreshing runs first, then the reload on the
        // UI helper.
        await viewModel.SearchCommand.ExecuteAsync(null);

        Assert.Equal("SRCH-M", Assert.Single(await ui.RunOnUIThreadAsync(() => viewModel.Items.ToList())).Code);
    }

    /// <summary>
    /// As the scan terminal looks up a scanned lot: by product and code.
    /// </summary>
    private static async Task<Guid?> FindLotIdAsync(TestClient client, Product product, string code)
    {
        // Assert.Single throws unless exactly one lot of this product has this code.
        return Assert.Single(await client.Get<ILotService>().GetAllAsync(filter: new LotFilter { ProductId = product.Id, Code = code })).Id;
    }

    private static async Task<(Location, Series, Product, Lot, HandlingUnit)> CreateStockScenarioAsync(TestClient client, string code, string gtin, string sscc)
    {
        // The names derive from code. For "DOC" they are PCDOC, the series DOC, PDOC and LDOC01.
        var location = await client.CreatePackingCentreAsync($"PC{code}");
        var series = await client.CreateSeriesAsync(code);
        var product = await client.CreateProductAsync($"P{code}", gtin);
        var lot = await client.CreateLotAsync($"L{code}01", product, series);
        var pallet = await client.CreatePalletAsync(sscc, series, location);
        return (location, series, product, lot, pallet);
    }

    /// <summary>
    /// A stock inventory (SI) in draft that puts the quantity of the product, in its lot and on
    /// the pallet, into the location.
    /// </summary>
    private static Document NewStockInventory(Location location, Series series, Product product, Lot lot, HandlingUnit pallet, decimal quantity)
    {
        // The same quantity goes on the line and on its one allocation, both in the base unit, and
        // the document stays in draft.
        return new Document
        {
            DocumentTypeId = DocumentType.SIId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Now,
            DestinationLocationId = location.Id,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = quantity,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = quantity, DestinationLocationId = location.Id,
                            LotId = lot.Id, DestinationHandlingUnitId = pallet.Id
                        }
                    ]
                }
            ]
        };
    }
}
