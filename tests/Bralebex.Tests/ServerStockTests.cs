/*
 * Integration tests through the client's services and hub against the shared server, each creating
 * its own series, stores, products and suppliers with codes built from a random six-digit key so
 * that filters match only what the test made. Stock is put in place by posting an RM through
 * PostReceiptAsync and read back through IInventoryService as stock levels or as a pallet's
 * movement history. Production tests first build a run with CreateRunAsync, which also registers a
 * production terminal on the run's grader. Line builds each document line with its single
 * allocation, and Gtin appends a check digit to thirteen digits so product barcodes are well
 * formed.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Tests;

/// <summary>
/// Stock moves keep their packaging, a line dropped from a saved document takes its
/// allocations with it, and an RF can be confirmed for the RM import, through the client against
/// the server.
/// </summary>
[Collection(ServerCollection.Name)]
public class ServerStockTests(ServerFixture server)
{
    /// <summary>
    /// Six digits from 100000 to 999999; tests use it whole in codes and its first two digits,
    /// key[..2], in series codes.
    /// </summary>
    private static string Key() => Random.Shared.Next(100000, 999999).ToString();

    [Fact]
    public async Task PalletWithPackaging_ReplenishedOntoARun_IsAtTheRunsOriginOnly_AndReturnedWhereItWas()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var (run, series) = await CreateRunAsync(client, key, "W" + key[..2]);
        var store = await client.CreatePackingCentreAsync("WS" + key);
        // Four prefix digits, the six-digit key and three more make the thirteen digits Gtin
        // completes to fourteen.
        var product = await client.CreateProductAsync("WP" + key, Gtin("0571" + key + "111"));
        // CreateProductAsync's product has at least one packaging, and the first is the one the
        // receipt uses.
        var packaging = product.ProductPackagings![0];
        // An 18-digit code: 3 followed by a random 17-digit number.
        var pallet = await client.CreatePalletAsync("3" + Random.Shared.NextInt64(10_000_000_000_000_000, 99_999_999_999_999_999), series, store);
        var lot = await client.CreateLotAsync("L" + key + product.Reference, product, series);
        // The receipt puts 30 units, in the packaging and from the lot, onto the pallet in the
        // store.
        await PostReceiptAsync(client, series, store, Line(1, product, new DocumentLineAllocation
        {
            ProductPackagingId = packaging.Id, LotId = lot.Id, Quantity = 30, DestinationLocationId = store.Id, DestinationHandlingUnitId = pallet.Id
        }));
        var runs = client.Get<IProductionRunService>();
        var inventory = client.Get<IInventoryService>();
        // The product is new to this test, so the filter sees only this test's stock.
        var filter = new InventoryFilter { ProductIds = [product.Id!.Value] };

        // Assert.Single checks there is exactly one level before all 30 units are moved to the
        // run.
        await runs.AddReplenishmentAsync(run.Id!.Value, StockLevelReference.FromStockLevel(Assert.Single(await inventory.GetStockLevelsAsync(filter))), 30);
        // Still one level afterwards, so the whole quantity moved together instead of being split.
        var atRun = Assert.Single(await inventory.GetStockLevelsAsync(filter));
        // All 30 go back to the store the receipt used.
        await runs.ReturnReplenishmentAsync(run.Id.Value, StockLevelReference.FromStockLevel(atRun), 30, store.Id!.Value);
        var returned = Assert.Single(await inventory.GetStockLevelsAsync(filter));

        // At the run the stock sits at its origin location, still in the packaging and on the
        // pallet.
        Assert.Equal((run.OriginLocationId, packaging.Id, pallet.Id, 30m), (atRun.Location.Id, atRun.ProductPackaging?.Id, atRun.HandlingUnit?.Id, atRun.Quantity));
        Assert.Equal((store.Id, packaging.Id, pallet.Id, 30m), (returned.Location.Id, returned.ProductPackaging?.Id, returned.HandlingUnit?.Id, returned.Quantity));
    }

    /// <summary>
    /// As the scan terminal and the terminal's replenishment screen do, the newest
    /// movement of the pallet's history is its arrival at the run, and the return goes to the last
    /// location it left: the second store, where an MS had taken it the same day. Each document's
    /// movements read out, then in, after those of the documents of its day created before it,
    /// whether it is dated with its time of day (the receipt) or not (the run's MS).
    /// </summary>
    [Fact]
    public async Task PalletFedByAnMS_IsReturnedToTheLocationItsHistoryNames()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var (run, series) = await CreateRunAsync(client, key, "V" + key[..2]);
        var store = await client.CreatePackingCentreAsync("VS" + key);
        var second = await client.CreatePackingCentreAsync("VT" + key);
        var product = await client.CreateProductAsync("VP" + key, Gtin("0573" + key + "111"));
        var pallet = await client.CreatePalletAsync("3" + Random.Shared.NextInt64(10_000_000_000_000_000, 99_999_999_999_999_999), series, store);
        // No packaging here: the allocation holds 30 units loose on the pallet in the first store.
        await PostReceiptAsync(client, series, store, Line(1, product, new DocumentLineAllocation { Quantity = 30, DestinationLocationId = store.Id, DestinationHandlingUnitId = pallet.Id }));
        // The pallet moves from the first store to the second in this series before the run takes
        // it.
        await client.Get<IDocumentService>().MoveHandlingUnitsAsync(series.Id!.Value, second.Id!.Value, [pallet.Id!.Value]);
        var runs = client.Get<IProductionRunService>();
        var inventory = client.Get<IInventoryService>();
        var filter = new InventoryFilter { ProductIds = [product.Id!.Value] };

        await runs.AddReplenishmentAsync(run.Id!.Value, StockLevelReference.FromStockLevel(Assert.Single(await inventory.GetStockLevelsAsync(filter))), 30);
        var atRun = Assert.Single(await inventory.GetStockLevelsAsync(filter));
        // The history is narrowed to this product on this pallet.
        var history = await inventory.GetStockHistoryAsync(new InventoryFilter { ProductIds = filter.ProductIds, HandlingUnitIds = [pallet.Id.Value] });
        // The last outgoing movement from any location other than the run's origin names the
        // return target, which is the second store.
        var origin = history.Last(m => m.LocationId != atRun.Location.Id && m.Direction == StockMovementDirection.Out);
        await runs.ReturnReplenishmentAsync(run.Id.Value, StockLevelReference.FromStockLevel(atRun), 30, origin.LocationId);
        var returned = Assert.Single(await inventory.GetStockLevelsAsync(filter));

        Assert.Equal((run.OriginLocationId, StockMovementDirection.In), (history.Last().LocationId, history.Last().Direction));
        // The running totals follow the receipt into the store (30), the move out of it (0) and
        // into the second store (30), then out of the second store (0) and into the run's origin
        // (30).
        Assert.Equal([30m, 0, 30, 0, 30], history.Select(m => m.Total));
        // The return reached the second store, not the store of the receipt.
        Assert.Equal((second.Id, pallet.Id, 30m), (returned.Location.Id, returned.HandlingUnit?.Id, returned.Quantity));
    }

    [Fact]
    public async Task PostedDocument_SavedWithoutOneOfItsLines_NoLongerCountsThatLinesStock()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var series = await client.CreateSeriesAsync("X" + key[..2]);
        var store = await client.CreatePackingCentreAsync("XS" + key);
        var kept = await client.CreateProductAsync("XK" + key, Gtin("0572" + key + "111"));
        var dropped = await client.CreateProductAsync("XD" + key, Gtin("0572" + key + "222"));
        var documents = client.Get<IDocumentService>();
        // Two lines, 12 of the kept product and 40 of the dropped one, both into the store.
        var id = await PostReceiptAsync(client, series, store,
            Line(1, kept, new DocumentLineAllocation { Quantity = 12, DestinationLocationId = store.Id }),
            Line(2, dropped, new DocumentLineAllocation { Quantity = 40, DestinationLocationId = store.Id }));

        // DocumentIncludes loads the lines, so the removal below acts on the document as saved.
        var document = (await documents.FindByIdAsync(id, DocumentUtil.DocumentIncludes))!;
        // Only the dropped product's line is removed; the kept line goes back as it was read.
        document.DocumentLines!.RemoveAll(l => l.ProductId == dropped.Id);
        await documents.SaveDocumentAsync(document);
        // Levels are read by location, so stock that still counted the dropped line would appear
        // here.
        var levels = await client.Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter { LocationIds = [store.Id!.Value] });

        // A single level, the kept product's 12, shows the dropped line's 40 are gone with it.
        Assert.Equal((kept.Id, 12m), levels.Select(l => (l.Product.Id, l.Quantity)).Single());
    }

    /// <summary>
    /// As the back office's RP window does, each save sends new lines (a manual component and the
    /// breakage that balances it) with new allocations.
    /// </summary>
    [Fact]
    public async Task ReconciliationSavedTwiceWithNewLines_ReadsBackWithEveryAllocationOnItsLine()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var (run, series) = await CreateRunAsync(client, key, "Y" + key[..2]);
        var store = await client.CreatePackingCentreAsync("YS" + key);
        // Any egg production system serves, since the batch, products and lot all use the same
        // one.
        var system = (await client.Hub.EggProductionSystem_GetAllAsync()).First();
        var producer = "1PT" + key;
        // The batch ties the run and series to the producer and lay date the lot repeats below.
        var batchId = await client.Hub.ProductionBatch_SaveAsync(new ProductionBatch
        {
            ProductionRunId = run.Id, SeriesId = series.Id, BatchCode = "B" + key, ProductionDate = DateTime.Today, StartDateTime = DateTime.Now,
            EggProductionSystemId = system.Id, EggProducerCode = producer, LayDate = DateTime.Today
        });
        var products = client.Get<IProductService>();
        // Raw eggs tracked by lot, with either a grade or a defect set.
        Product RawEgg(string reference, Guid? gradeId, Guid? defectId) => new()
        {
            Reference = reference, Name = $"Ovos {reference}", IsActive = true, ProductTypeId = ProductType.RawEggId, UOMId = UOM.BaseUnitId,
            StockTrackingTypeId = server.LotStockTrackingTypeId, EggGradeId = gradeId, EggDefectId = defectId, EggProductionSystemId = system.Id
        };
        // eggs carry grade A and are the component; cracked carries the cracked defect and
        // balances it.
        var eggs = (await products.FindByIdAsync(await products.AddAsync(RawEgg("YA" + key, EggGrade.AId, null))))!;
        var cracked = (await products.FindByIdAsync(await products.AddAsync(RawEgg("YC" + key, null, EggDefect.CrackedId))))!;
        var lot = new Lot
        {
            Code = "L" + key + eggs.Reference, LotTypeId = LotType.RawEggId, ProductId = eggs.Id, SeriesId = series.Id,
            EggProductionSystemId = system.Id, EggProducerCode = producer, LayDate = DateTime.Today
        };
        // The lot is saved first so its id can go into the allocations.
        lot.Id = await client.Get<ILotService>().SaveAsync(lot);
        // 60 eggs of the lot into the store, more than the 30 the reconciliation draws.
        await PostReceiptAsync(client, series, store, Line(1, eggs, new DocumentLineAllocation { LotId = lot.Id, Quantity = 60, DestinationLocationId = store.Id }));
        // Builds a fresh RP on each call with new line and allocation objects; only the id passed
        // in differs, null for the first save and the saved id for the second.
        Document Reconciliation(Guid? id) => new()
        {
            Id = id, DocumentTypeId = DocumentType.RPId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Today, ProductionRunId = run.Id,
            DocumentProductionBatches = [new DocumentProductionBatch { ProductionBatchId = batchId, Quantity = 30 }],
            DocumentLines =
            [
                Line(1, eggs, new DocumentLineAllocation { ProductionBatchId = batchId, LotId = lot.Id, Quantity = 30, OriginLocationId = store.Id, DestinationLocationId = Location.ProductionId },
                    DocumentLineType.IndependentProduction),
                Line(2, cracked, new DocumentLineAllocation { ProductionBatchId = batchId, Quantity = 30, OriginLocationId = Location.ProductionId, DestinationLocationId = Location.BreakageLossId },
                    DocumentLineType.EggProductionBalanceOutput),
            ]
        };
        var documents = client.Get<IDocumentService>();

        var id = await documents.SaveDocumentAsync(Reconciliation(null));
        // Saving again with the same id sends new lines in place of those already stored.
        await documents.SaveDocumentAsync(Reconciliation(id));
        var document = (await documents.FindByIdAsync(id, DocumentUtil.DocumentRPIncludes))!;

        // Two lines means the second save replaced the first save's lines instead of adding to
        // them.
        Assert.Equal(2, document.DocumentLines!.Count);
        // Sorted line ids equal the sorted line ids of the allocations: one allocation per line,
        // each on a line that exists, with none left from the first save.
        Assert.Equal(document.DocumentLines.Select(l => l.Id).Order(), document.DocumentLineAllocations!.Select(a => a.DocumentLineId).Order());
    }

    /// <summary>
    /// The lot is held both in a packaging and loose; a manual component drawing on the loose
    /// stock is checked against that stock alone, and the RP saves.
    /// </summary>
    [Fact]
    public async Task Reconciliation_ManualComponentFromALotHeldInTwoPackagings_IsSaved()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var (run, series) = await CreateRunAsync(client, key, "U" + key[..2]);
        var store = await client.CreatePackingCentreAsync("US" + key);
        var system = (await client.Hub.EggProductionSystem_GetAllAsync()).First();
        var producer = "1PT" + key;
        var batchId = await client.Hub.ProductionBatch_SaveAsync(new ProductionBatch
        {
            ProductionRunId = run.Id, SeriesId = series.Id, BatchCode = "B" + key, ProductionDate = DateTime.Today, StartDateTime = DateTime.Now,
            EggProductionSystemId = system.Id, EggProducerCode = producer, LayDate = DateTime.Today
        });
        var products = client.Get<IProductService>();
        // Loading with the packagings included gives the packaging id the second receipt line
        // needs.
        var eggs = (await products.FindByIdAsync(await products.AddAsync(new Product
        {
            Reference = "UA" + key, Name = "Ovos UA" + key, IsActive = true, ProductTypeId = ProductType.RawEggId, UOMId = UOM.BaseUnitId,
            StockTrackingTypeId = server.LotStockTrackingTypeId, EggGradeId = EggGrade.AId, EggProductionSystemId = system.Id,
            ProductPackagings = [new ProductPackaging { Name = "Caixa 12", GTIN = Gtin("0574" + key + "111"), Quantity = 12, UOMId = UOM.BaseUnitId }]
        }), [nameof(Product.ProductPackagings)]))!;
        var lot = new Lot
        {
            Code = "L" + key + eggs.Reference, LotTypeId = LotType.RawEggId, ProductId = eggs.Id, SeriesId = series.Id,
            EggProductionSystemId = system.Id, EggProducerCode = producer, LayDate = DateTime.Today
        };
        lot.Id = await client.Get<ILotService>().SaveAsync(lot);
        // The lot is held twice in the store: 30 loose and 24 in the twelve-unit packaging, 54 in
        // all.
        await PostReceiptAsync(client, series, store,
            Line(1, eggs, new DocumentLineAllocation { LotId = lot.Id, Quantity = 30, DestinationLocationId = store.Id }),
            Line(2, eggs, new DocumentLineAllocation { ProductPackagingId = eggs.ProductPackagings![0].Id, LotId = lot.Id, Quantity = 24, DestinationLocationId = store.Id }));
        var cracked = new Product
        {
            Reference = "UC" + key, Name = "Ovos UC" + key, IsActive = true, ProductTypeId = ProductType.RawEggId, UOMId = UOM.BaseUnitId,
            StockTrackingTypeId = server.LotStockTrackingTypeId, EggDefectId = EggDefect.CrackedId, EggProductionSystemId = system.Id
        };
        cracked.Id = await products.AddAsync(cracked);

        // The component line draws 30 of the lot from the store with no packaging, so only the 30
        // loose units are there to cover it.
        var id = await client.Get<IDocumentService>().SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RPId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Today, ProductionRunId = run.Id,
            DocumentProductionBatches = [new DocumentProductionBatch { ProductionBatchId = batchId, Quantity = 30 }],
            DocumentLines =
            [
                Line(1, eggs, new DocumentLineAllocation { ProductionBatchId = batchId, LotId = lot.Id, Quantity = 30, OriginLocationId = store.Id, DestinationLocationId = Location.ProductionId },
                    DocumentLineType.IndependentProduction),
                Line(2, cracked, new DocumentLineAllocation { ProductionBatchId = batchId, Quantity = 30, OriginLocationId = Location.ProductionId, DestinationLocationId = Location.BreakageLossId },
                    DocumentLineType.EggProductionBalanceOutput),
            ]
        });

        // A non-empty id shows the save went through.
        Assert.NotEqual(Guid.Empty, id);
    }

    /// <summary>
    /// Stepping from a receipt to the next one of its series brings the lines asked for.
    /// </summary>
    [Fact]
    public async Task NextDocumentOfTheSeries_ComesWithTheIncludedLines()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var series = await client.CreateSeriesAsync("N" + key[..2]);
        var store = await client.CreatePackingCentreAsync("NS" + key);
        var product = await client.CreateProductAsync("NP" + key, Gtin("0575" + key + "111"));
        // The first receipt holds 12 units and the second, saved after it in the same series,
        // holds 24.
        var first = await PostReceiptAsync(client, series, store, Line(1, product, new DocumentLineAllocation { Quantity = 12, DestinationLocationId = store.Id }));
        await PostReceiptAsync(client, series, store, Line(1, product, new DocumentLineAllocation { Quantity = 24, DestinationLocationId = store.Id }));

        // Starting from the first receipt, the next RM of the series is the second, asked for with
        // its lines included.
        var next = await client.Get<IDocumentService>().GetNextAsync(DocumentType.RMId, series.Id!.Value, first, includes: [nameof(Document.DocumentLines)]);

        // The single line of 24 shows the second receipt came back with its lines.
        Assert.Equal(24m, Assert.Single(next!.DocumentLines!).Quantity);
    }

    /// <summary>
    /// The scan terminal's RM import (DocumentRMSearchDialog) lists the supplier's RF documents in
    /// status confirmed; RF's workflow has that status between draft and finished.
    /// </summary>
    [Fact]
    public async Task RF_IsConfirmedInItsWorkflow_AndListedByTheRMImport()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var series = await client.CreateSeriesAsync("Z" + key[..2]);
        var store = await client.CreatePackingCentreAsync("ZS" + key);
        var supplier = new Supplier { Code = "ZF" + key, VatNumber = "5" + key, Name = "Fornecedor " + key };
        // A supplier new to this test, so the filter below can match only its documents.
        supplier.Id = await new ApiSupplierService(client.Get<IApiClient>()).SaveAsync(supplier);
        var documents = client.Get<IDocumentService>();

        // The RF's statuses in their workflow order, taken by SortOrder.
        var workflow = (await client.Hub.DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(DocumentType.RFId, null))
            .OrderBy(m => m.SortOrder).Select(m => m.DocumentStatusId!.Value);
        var id = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RFId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Today,
            SupplierId = supplier.Id, DestinationLocationId = store.Id
        });
        // The status is set by its code; the filter below asks for it by id.
        await documents.SetDocumentStatusAsync(id, DocumentStatus.ConfirmedCode);
        // The same filter the RM import uses: RF, confirmed, this supplier.
        var listed = await documents.GetAllAsync(null, new DocumentFilter
        {
            DocumentTypeId = DocumentType.RFId, DocumentStatusIds = [DocumentStatus.ConfirmedId], SupplierId = supplier.Id
        }, [nameof(Document.Supplier)]);

        // Confirmed sits between draft and finished, with canceled last.
        Assert.Equal([DocumentStatus.DraftId, DocumentStatus.ConfirmedId, DocumentStatus.FinishedId, DocumentStatus.CanceledId], workflow);
        Assert.Equal(id, Assert.Single(listed).Id);
    }

    private static DocumentLine Line(int number, Product product, DocumentLineAllocation allocation, DocumentLineType type = DocumentLineType.Item)
    {
        // The allocation is given the line's product and the base unit, so callers only set
        // quantities, locations, lot, packaging, pallet and batch.
        allocation.ProductId = product.Id;
        allocation.UOMId = UOM.BaseUnitId;
        // Quantity comes from the allocation; an Item line has AcceptedQuantity 0, while other
        // line types accept the full quantity, for example 30 for the RP's component line.
        return new DocumentLine
        {
            LineNumber = number, DocumentLineType = type, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = allocation.Quantity,
            AcceptedQuantity = type == DocumentLineType.Item ? 0 : allocation.Quantity, DocumentLineAllocations = [allocation]
        };
    }

    /// <summary>
    /// An RM of the lines into the location from a new supplier, dated with its time of day as the
    /// terminals date theirs, posted. Returns its id.
    /// </summary>
    private static async Task<Guid> PostReceiptAsync(TestClient client, Series series, Location location, params DocumentLine[] lines)
    {
        // A new key on each call gives each receipt its own supplier, and the series code joins it
        // in the supplier code.
        var supplier = new Supplier { Code = "FR" + Key() + series.Code, VatNumber = "5" + Key(), Name = "Fornecedor" };
        supplier.Id = await new ApiSupplierService(client.Get<IApiClient>()).SaveAsync(supplier);
        var documents = client.Get<IDocumentService>();
        var id = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RMId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Now,
            SupplierId = supplier.Id, DestinationLocationId = location.Id, DocumentLines = [.. lines]
        });
        // The receipt is set to finished, which the tests rely on to have its stock in place.
        await documents.SetDocumentStatusAsync(id, DocumentStatus.FinishedCode);
        return id;
    }

    /// <summary>
    /// A run in progress from one location to another on a grader whose main production terminal
    /// gives the series its stock movements are numbered in.
    /// </summary>
    private static async Task<(ProductionRun Run, Series Series)> CreateRunAsync(TestClient client, string key, string seriesCode)
    {
        // Separate origin and destination stores; the run takes stock at its origin location.
        var origin = await client.CreatePackingCentreAsync("RO" + key);
        var destination = await client.CreatePackingCentreAsync("RD" + key);
        // The grader stands at the destination, where the terminal and the run's packing centre
        // are too.
        var grader = await client.CreateEggGraderAsync("G" + key, destination);
        var series = await client.CreateSeriesAsync(seriesCode);
        // The template offers only the production screen, making the terminal below a production
        // terminal.
        var templateId = await new ApiTerminalTemplateService(client.Get<IApiClient>(), client.Events).AddAsync(new TerminalTemplate
        {
            Name = "Produção " + key, TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreenId = TerminalScreen.ProductionId, SortOrder = 1 }]
        });
        // The fixed terminal at the destination links the grader to the series; the empty printer,
        // report and folder strings only fill those fields.
        await new ApiTerminalService(client.Get<IApiClient>(), client.Events).AddAsync(new Terminal
        {
            Code = "T" + key, Name = "Produção " + key, TerminalTypeId = TerminalType.FixedId, LocationId = destination.Id, SeriesId = series.Id,
            TerminalTemplateId = templateId, EggGraderId = grader.Id, TradeLotCodeAlgorithmKey = "draralix_new",
            DocumentPrinter = "", DocumentReport = "", PalletLabelPrinter = "", PalletLabelReport = "", ExpPalletLabelPrinter = "",
            ExpPalletLabelReport = "", PackagingLabelPrinter = "", PackagingLabelReport = "", FreedotFolder = ""
        });
        // Saved in progress so replenishments, returns and RPs can be made against it.
        var run = new ProductionRun
        {
            Date = DateTime.Today, StartDateTime = DateTime.Now, EggGraderId = grader.Id, PackingCenterLocationId = destination.Id,
            OriginLocationId = origin.Id, DestinationLocationId = destination.Id, ProductionRunStatusId = ProductionRunStatus.InProgressId
        };
        run.Id = await client.Get<IProductionRunService>().SaveAsync(run);
        return (run, series);
    }

    private static string Gtin(string first13)
    {
        // Digits are weighted 3, 1, 3 and so on from the left; for 0000000000001 the last digit
        // sits at index 12 and takes weight 3, so the sum is 3.
        var sum = first13.Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
        // The check digit brings the sum up to a multiple of ten, for example (10 - 3) % 10 = 7
        // giving 00000000000017; the outer % 10 turns a sum of 30 into 0 instead of 10.
        return first13 + (10 - sum % 10) % 10;
    }
}
