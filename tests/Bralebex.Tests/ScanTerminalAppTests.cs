/*
 * Renders the scan terminal's Blazor pages inside MainLayout with bUnit, using the ScanTerminal
 * helper from ScanTerminalPageTests against the in-process server. Each test drives a page by
 * clicking elements chosen by selector and predicate and by feeding scans to OnGlobalEnter, then
 * waits for the markup or the navigation with WaitForAssertion up to the shared Wait. It then
 * reads the result back from the server through the client's services. TerminalData gives each
 * test its own terminal, warehouses, series, GTIN and a Key that keeps codes unique. The helpers
 * at the end add customers, save open documents, make sale products and append GS1 check digits,
 * and PrintingHubClient stands in for a print server by recording the print requests it receives.
 */
using Bralebex.Client.Hubs;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.QR;
using Bralebex.Server.Web.Layout;
using Bralebex.Server.Web.Pages;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using ScanTerminal = Bralebex.Tests.ScanTerminalPageTests.ScanTerminal;
using TerminalData = Bralebex.Tests.ScanTerminalPageTests.TerminalData;

namespace Bralebex.Tests;

/// <summary>
/// The scan terminal's pages (and the offline shipment save, the production run's returns), each
/// followed through its page in the app's layout against the in-process server.
/// </summary>
[Collection(ServerCollection.Name)]
public sealed class ScanTerminalAppTests(ServerFixture server)
{
    /// <summary>
    /// One timeout is shared with ScanTerminalPageTests, so every wait here has the same limit.
    /// </summary>
    private static readonly TimeSpan Wait = ScanTerminalPageTests.Wait;

    /// <summary>
    /// This passes clicks to the helper in ScanTerminalPageTests, so both test classes pick
    /// elements the same way.
    /// </summary>
    private static void Click(IRenderedComponent<MainLayout> cut, string selector, Func<AngleSharp.Dom.IElement, bool> match) =>
        ScanTerminalPageTests.Click(cut, selector, match);

    [Fact]
    public async Task TerminalSettings_Saved_EXAndGTStillPrintToThePrintServer()
    {
        // The second TerminalData supplies a separate terminal, and its id is used as the print
        // server's id.
        await using var data = await TerminalData.CreateAsync(server);
        await using var printSite = await TerminalData.CreateAsync(server);
        var printServerId = printSite.Terminal.Id!.Value;
        // This client connects as the print-server terminal, with PrintingHubClient in place of
        // IApiHubClient, so print requests sent to that terminal end up in Jobs.
        await using var printServer = await server.ConnectClientAsync(printServerId, s => s.AddSingleton<IApiHubClient, PrintingHubClient>());
        var printed = (PrintingHubClient)printServer.Get<IApiHubClient>();
        // The terminal's document printer settings are set to that terminal, with printer P1, that
        // report and 1 copy, then saved.
        var terminal = (await data.Client.Hub.Terminal_FindByIdAsync(data.Terminal.Id!.Value))!;
        (terminal.DocumentPrinterTerminalId, terminal.DocumentPrinter, terminal.DocumentReport, terminal.DocumentNumCopies) = (printServerId, "P1", "documents/guia.frx", 1);
        await data.Client.Hub.Terminal_UpdateAsync(terminal);
        // The EX gets a customer. The GT gets a destination, a driver and a vehicle, each made
        // with Key so the codes stay unique.
        var ex = await SaveDocumentAsync(data, new Document { DocumentTypeId = DocumentType.EXId, CustomerId = await AddCustomerAsync(data) });
        var gt = await SaveDocumentAsync(data, new Document
        {
            DocumentTypeId = DocumentType.GTId, DestinationLocationId = data.WarehouseB.Id,
            DriverId = await data.Client.Hub.Driver_AddAsync(new Driver { Code = "M" + data.Key, Name = "Motorista " + data.Key, IsActive = true }),
            VehicleId = await data.Client.Hub.Vehicle_AddAsync(new Vehicle { LicensePlate = "AA-" + data.Key, Model = "Carrinha" })
        });

        // The settings page is saved unchanged, in its own terminal that is disposed first. The
        // prints below then show that the save kept the document printer settings.
        await using (var settings = new ScanTerminal(server, data.Terminal.Id))
        {
            var cut = settings.RenderPage<Home>();
            cut.WaitForAssertion(() => Assert.Contains("Operações Disponíveis", cut.Markup), Wait);
            // The gear-icon button opens the settings page.
            Click(cut, "button", b => b.QuerySelector("i.fa-gear") != null);
            cut.WaitForAssertion(() => Assert.Contains("Local Atual", cut.Markup), Wait);
            Click(cut, "button", b => b.TextContent.Trim() == "Gravar");
            cut.WaitForAssertion(() => Assert.Contains("Registo Atualizado!", cut.Markup), Wait);
        }

        // Each document type gets a new terminal, so the GT run starts with nothing left from the
        // EX page.
        foreach (var (code, document) in new[] { ("EX", ex), ("GT", gt) })
        {
            await using var scanTerminal = new ScanTerminal(server, data.Terminal.Id);
            var cut = scanTerminal.RenderPage<DocumentEdit>(("DocTypeCode", code), ("Barcode", document.Barcode));
            cut.WaitForAssertion(() => Assert.Contains(document.Barcode, cut.Markup), Wait);
            // The print menu is the first on the page.
            cut.WaitForAssertion(() => cut.FindComponents<MudMenu>()[0].Find("button").Click(), Wait);
            Click(cut, ".mud-menu-item", i => i.TextContent.Trim() == "Documento");

            cut.WaitForAssertion(() => Assert.Contains((document.Id!.Value, "P1", "documents/guia.frx", 1), printed.Jobs), Wait);
        }
    }

    [Fact]
    public async Task Transport_TwoPartQrDocument_IsReceived()
    {
        await using var data = await TerminalData.CreateAsync(server);
        var gt = new Document
        {
            Id = Guid.NewGuid(), DocumentTypeId = DocumentType.GTId, DocumentTypeCode = "GT", SeriesId = data.Series.Id, DocumentStatusId = DocumentStatus.InTransitId,
            Date = DateTime.Today, Number = 1, Barcode = "GT" + data.Key, OriginLocationId = data.WarehouseA.Id, DestinationLocationId = data.WarehouseB.Id,
            DriverId = await data.Client.Hub.Driver_AddAsync(new Driver { Code = "M" + data.Key, Name = "Motorista " + data.Key, IsActive = true }),
            VehicleId = await data.Client.Hub.Vehicle_AddAsync(new Vehicle { LicensePlate = "QR-" + data.Key, Model = "Camião" }),
            // Random hex hardly compresses, so the document takes two QR codes.
            SupplierDocumentReference = string.Concat(Enumerable.Range(0, 60).Select(_ => Guid.NewGuid().ToString("N"))),
        };
        var parts = new DocumentQRService().SerializeDocuments([gt]).GetParts();
        Assert.Equal(2, parts.Count);
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = terminal.RenderPage<Transport>();

        // The QR-icon link opens the screen that asks for the QR codes.
        Click(cut, "a", a => a.QuerySelector("i.fa-qrcode") != null);
        cut.WaitForAssertion(() => Assert.Contains("Leia os Códigos QR", cut.Markup), Wait);
        // Each part goes in as its own scan, in the order the parts come.
        foreach (var part in parts)
            await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter(part.Code));

        cut.WaitForAssertion(() => Assert.Contains($"Integrado o documento {gt.Barcode}", cut.Markup), Wait);
        var received = await data.Client.Get<IDocumentService>().FindByIdAsync(gt.Id.Value);
        // The long reference checks that the whole document came through both parts.
        Assert.Equal((DocumentType.GTId, gt.SupplierDocumentReference), (received.DocumentTypeId, received.SupplierDocumentReference));
    }

    [Fact]
    public async Task OfflineShipment_NewFromThePlusButton_ScansTwoLinesSavesAndFinishes()
    {
        await using var data = await TerminalData.CreateAsync(server);
        // The customer is picked in the dialog by this name, which AddCustomerAsync builds the
        // same way.
        var customerName = "Cliente " + data.Key;
        await AddCustomerAsync(data);
        // The second GTIN gets a valid check digit from CheckDigit, so it differs from data.Gtin
        // but is still well formed.
        var products = new[] { await CreateSalesProductAsync(data, "A", data.Gtin), await CreateSalesProductAsync(data, "B", CheckDigit("0561" + data.Key + "123")) };
        await using (var listTerminal = new ScanTerminal(server, data.Terminal.Id))
        {
            // The floating add button must navigate to the page for a new shipment.
            Click(listTerminal.RenderPage<OfflineShipmentList>(), "button.mud-fab", _ => true);
            Assert.EndsWith("/scan-terminal/offline-shipments/new", listTerminal.Navigation.Uri);
        }

        string barcode;
        await using (var newTerminal = new ScanTerminal(server, data.Terminal.Id))
        {
            var cut = newTerminal.RenderPage<OfflineShipmentNew>();
            // The test waits until the location select has a value before it fills in the form.
            cut.WaitForAssertion(() => Assert.NotNull(cut.FindComponent<Bralebex.Server.Web.Components.LocationSelect>().Instance.Value), Wait);
            // The input with the list icon opens the customer picker dialog.
            Click(cut, ".mud-input-control", f => f.QuerySelector("i.fa-list") != null);
            Click(cut, ".mud-dialog tr", r => r.TextContent.Contains(customerName));
            Click(cut, ".mud-dialog button", b => b.TextContent.Trim() == "Confirmar");
            cut.WaitForAssertion(() => Assert.Contains(customerName, cut.Markup), Wait);
            // The page's own Confirmar creates the shipment and navigates to its edit page, whose
            // address ends in a barcode that starts with OE.
            Click(cut, "button", b => b.TextContent.Trim() == "Confirmar");

            cut.WaitForAssertion(() => Assert.Contains("/scan-terminal/offline-shipments/OE", newTerminal.Navigation.Uri), Wait);
            barcode = newTerminal.Navigation.Uri.Split('/').Last();
        }

        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var edit = terminal.RenderPage<OfflineShipmentEdit>(("Barcode", barcode));
        edit.WaitForAssertion(() => Assert.Contains($"Expedição Offline {barcode}", edit.Markup), Wait);
        foreach (var product in products)
        {
            // GTIN, best before 31-12-2030 and lot, as a box label reads.
            await edit.InvokeAsync(() => edit.Instance.OnGlobalEnter($"01{product.ProductPackagings![0].GTIN}1530123110L{data.Key}"));
            // Each scan opens an allocation dialog, which has to be confirmed before the product
            // appears on the page.
            Click(edit, ".mud-dialog button", b => b.TextContent.Trim() == "Confirmar");
            edit.WaitForAssertion(() => Assert.Contains(product.Name!, edit.Markup), Wait);
        }
        Click(edit, "button", b => b.TextContent.Trim() == "Gravar");
        edit.WaitForAssertion(() => Assert.Contains("Documento Atualizado!", edit.Markup), Wait);
        // The save menu is the second on the page.
        edit.WaitForAssertion(() => edit.FindComponents<MudMenu>()[1].Find("button").Click(), Wait);
        // Finalizar is in the second menu and sets the shipment to finished.
        Click(edit, ".mud-menu-item", i => i.TextContent.Trim() == "Finalizar");

        // Finishing returns to the shipment list.
        edit.WaitForAssertion(() => Assert.EndsWith("/scan-terminal/offline-shipments", terminal.Navigation.Uri), Wait);
        var saved = await data.Shipments.FindByBarcodeAsync(barcode, ["OfflineShipmentLines.OfflineShipmentLineAllocations"]);
        Assert.Equal(OfflineShipmentStatusCode.Finished, saved!.OfflineShipmentStatusCode);
        // Each product gives one line of 1 in the main unit. Both sides are sorted, so the order
        // of the lines does not matter.
        Assert.Equal(products.Select(p => (p.Id, 1m)).Order(), saved.OfflineShipmentLines!.Select(l => (l.ProductId, l.MainUOMQuantity)).Order());
    }

    [Fact]
    public async Task OfflineShipment_LotScannedIntoTheAllocationDialog_IsSaved()
    {
        await using var data = await TerminalData.CreateAsync(server);
        var product = await CreateSalesProductAsync(data, "L", data.Gtin);
        var shipment = await data.CreateOfflineShipmentAsync();
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = terminal.RenderPage<OfflineShipmentEdit>(("Barcode", shipment.Barcode));
        cut.WaitForAssertion(() => Assert.Contains("Gravar", cut.Markup), Wait);

        // A box label without its lot, then the lot alone while the allocation dialog is open.
        await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter($"01{data.Gtin}15301231"));
        // A scan without a lot leaves the allocation dialog open, waiting for its Confirmar.
        cut.WaitForAssertion(() => Assert.Contains(cut.FindAll(".mud-dialog button"), b => b.TextContent.Trim() == "Confirmar"), Wait);
        // The lot alone (AI 10) is scanned while the dialog is open, and the dialog takes it.
        await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter($"10L{data.Key}"));
        Click(cut, ".mud-dialog button", b => b.TextContent.Trim() == "Confirmar");
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".mud-dialog")), Wait);
        Click(cut, "button", b => b.TextContent.Trim() == "Gravar");

        cut.WaitForAssertion(() => Assert.Contains("Documento Atualizado!", cut.Markup), Wait);
        var saved = await data.Shipments.FindByBarcodeAsync(shipment.Barcode, ["OfflineShipmentLines.OfflineShipmentLineAllocations"]);
        var line = Assert.Single(saved!.OfflineShipmentLines!);
        // The scanned lot code is stored as text on the line's one allocation.
        Assert.Equal((product.Id, "L" + data.Key), (line.ProductId, Assert.Single(line.OfflineShipmentLineAllocations!).LotCode));
    }

    [Fact]
    public async Task AllocationDialogs_ShowTheUnitByName()
    {
        await using var data = await TerminalData.CreateAsync(server);
        // This gives the product 24 units of stock in a lot, which the scan on the MS page then
        // refers to.
        var (product, lot) = await data.CreateStockAsync(24);
        var document = await data.CreateDocumentAsync(DocumentType.MSId, DocumentStatus.OpenId);
        var shipment = await data.CreateOfflineShipmentAsync();
        // With the base unit as the default sales unit, both dialogs should show the unit's name,
        // Unidade.
        product.DefaultSalesUOMId = UOM.BaseUnitId;
        await data.Client.Get<IProductService>().UpdateAsync(product);

        // The MS scan has GTIN and lot only, while the offline shipment scan also carries the
        // best-before date (AI 15).
        foreach (var (page, scan) in new (Func<ScanTerminal, IRenderedComponent<MainLayout>>, string)[]
                 {
                     (t => t.RenderPage<DocumentEdit>(("DocTypeCode", "MS"), ("Barcode", document.Barcode)), $"01{data.Gtin}10{lot.Code}"),
                     (t => t.RenderPage<OfflineShipmentEdit>(("Barcode", shipment.Barcode)), $"01{data.Gtin}1530123110{lot.Code}"),
                 })
        {
            await using var terminal = new ScanTerminal(server, data.Terminal.Id);
            var cut = page(terminal);
            cut.WaitForAssertion(() => Assert.Contains("Gravar", cut.Markup), Wait);
            await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter(scan));

            // The unit select's input shows the unit by name, not by id or code.
            cut.WaitForAssertion(() => Assert.Equal("Unidade", cut.FindComponent<MudSelect<UomOption>>().Find("input").GetAttribute("value")), Wait);
        }
    }

    [Fact]
    public async Task DocumentEdit_Gs1PalletLabel_FindsThePallet()
    {
        await using var data = await TerminalData.CreateAsync(server);
        var product = await data.Client.CreateProductAsync("PP" + data.Key, data.Gtin);
        var lot = await data.Client.CreateLotAsync("L" + data.Key, product, data.Series);
        // CheckDigit weights the body's digits 3, 1, 3 and so on from the left and appends (10 −
        // sum mod 10) mod 10. For body "123" that is 1·3+2·1+3·3 = 14, so the digit is 6 and the
        // result is "1236".
        var sscc = CheckDigit("35600" + data.Key + "000000");
        var pallet = await data.Client.CreatePalletAsync(sscc, data.Series, data.WarehouseA);
        var documents = data.Client.Get<IDocumentService>();
        var stockId = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.SIId, SeriesId = data.Series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Now, DestinationLocationId = data.WarehouseA.Id,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 36,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 36, DestinationLocationId = data.WarehouseA.Id, LotId = lot.Id,
                            ProductPackagingId = product.ProductPackagings![0].Id, DestinationHandlingUnitId = pallet.Id
                        }
                    ]
                }
            ]
        });
        // Finishing the SI turns the 36 units on the pallet into stock at WarehouseA, which the MS
        // can then take.
        await documents.SetDocumentStatusAsync(stockId, DocumentStatus.FinishedCode);
        var document = await data.CreateDocumentAsync(DocumentType.MSId, DocumentStatus.OpenId);
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = terminal.RenderPage<DocumentEdit>(("DocTypeCode", "MS"), ("Barcode", document.Barcode));
        cut.WaitForAssertion(() => Assert.Contains(document.Barcode, cut.Markup), Wait);

        // Only the SSCC (AI 00) is scanned, and the page has to find the pallet's product and
        // quantity from it.
        await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter($"00{sscc}"));
        Click(cut, ".mud-dialog button", b => b.TextContent.Trim() == "Confirmar");
        cut.WaitForAssertion(() => Assert.Contains(product.Name!, cut.Markup), Wait);
        Click(cut, "button", b => b.TextContent.Trim() == "Gravar");

        cut.WaitForAssertion(() => Assert.Contains("Documento Atualizado!", cut.Markup), Wait);
        var saved = await documents.FindByIdAsync(document.Id!.Value, ["DocumentLines.DocumentLineAllocations"]);
        var allocation = Assert.Single(Assert.Single(saved.DocumentLines!).DocumentLineAllocations!);
        // The allocation takes the pallet as its origin and its whole 36 units.
        Assert.Equal((pallet.Id, 36m), (allocation.OriginHandlingUnitId, allocation.Quantity));
    }

    [Fact]
    public async Task DocumentEdit_AllocationDuplicated_NewPalletKeepsThePackSpec()
    {
        await using var data = await TerminalData.CreateAsync(server);
        var product = await data.Client.CreateProductAsync("PD" + data.Key, data.Gtin);
        // The pack spec has to belong to the pallet handling-unit type, which is looked up by its
        // code.
        var palletType = (await data.Client.Get<IHandlingUnitTypeService>().GetAllAsync()).Single(t => t.Code == HandlingUnitType.PalletCode);
        // This service is built by hand from the client's API client and event store, not taken
        // from the container.
        var packSpecId = await new ApiPackSpecService(data.Client.Get<IApiClient>(), data.Client.Events)
            .AddAsync(new PackSpec { Code = "PD" + data.Key, Name = "Paletização " + data.Key, HandlingUnitTypeId = palletType.Id, IsActive = true });
        var pallet = await data.Client.CreatePalletAsync(CheckDigit("35600" + data.Key + "000000"), data.Series, data.WarehouseB);
        pallet.PackSpecId = packSpecId;
        // The pallet is saved with the pack spec, which the duplicated pallet must then copy.
        await data.Client.Get<IHandlingUnitService>().SaveAsync(pallet);
        // The RM below is saved with this supplier.
        var supplierId = await new ApiSupplierService(data.Client.Get<IApiClient>()).SaveAsync(new Supplier { Code = "F" + data.Key, Name = "Fornecedor " + data.Key, VatNumber = data.Key, IsActive = true });
        var documents = data.Client.Get<IDocumentService>();
        var id = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RMId, SeriesId = data.Series.Id, DocumentStatusId = DocumentStatus.OpenId, Date = DateTime.Today,
            SupplierId = supplierId, DestinationLocationId = data.WarehouseB.Id,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 36,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 36, DestinationLocationId = data.WarehouseB.Id,
                            ProductPackagingId = product.ProductPackagings![0].Id, DestinationHandlingUnitId = pallet.Id
                        }
                    ]
                }
            ]
        });
        var document = await documents.FindByIdAsync(id);
        await using var terminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = terminal.RenderPage<DocumentEdit>(("DocTypeCode", "RM"), ("Barcode", document.Barcode));
        cut.WaitForAssertion(() => Assert.Contains(product.Name!, cut.Markup), Wait);

        // Recording starts before the click so the update that the duplication causes is not
        // missed.
        using var updated = data.Client.Record<EntityUpdatedEvent<Document, Guid>>();
        // The clone-icon button duplicates the allocation onto a new pallet and saves the
        // document.
        Click(cut, "button", b => b.QuerySelector("i.fa-clone") != null);

        // The wait ends on the update of this document only, not on updates of other documents.
        await updated.WaitForAsync(e => e.EntityId == id);
        var saved = await documents.FindByIdAsync(id, ["DocumentLines.DocumentLineAllocations.DestinationHandlingUnit"]);
        // The copy is the allocation that is not on the original pallet, and Assert.Single
        // requires exactly one of those.
        var copy = Assert.Single(Assert.Single(saved.DocumentLines!).DocumentLineAllocations!, a => a.DestinationHandlingUnitId != pallet.Id);
        // The new pallet must carry the same pack spec as the original one.
        Assert.Equal(packSpecId, copy.DestinationHandlingUnit!.PackSpecId);
    }

    /// <summary>
    /// Two pallets of boxes scanned in on a production run are scanned again; the one
    /// behind in the queue goes back whole, the head of the queue after its quantity dialog, each
    /// to the store it came from as one stock level.
    /// </summary>
    [Fact]
    public async Task ProductionRun_PalletsScannedAgain_GoBackToTheirStore()
    {
        await using var data = await TerminalData.CreateAsync(server);
        var grader = await data.Client.CreateEggGraderAsync("G" + data.Key, data.PackingCentre);
        // The handheld is also the grader's production terminal, whose series numbers the run's MS.
        var terminal = (await data.Client.Hub.Terminal_FindByIdAsync(data.Terminal.Id!.Value))!;
        (terminal.EggGraderId, terminal.TerminalTemplateId) = (grader.Id, await new ApiTerminalTemplateService(data.Client.Get<IApiClient>(), data.Client.Events).AddAsync(new TerminalTemplate
        {
            Name = "Produção " + data.Key, TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreenId = TerminalScreen.ProductionId, SortOrder = 1 }]
        }));
        // The terminal is saved with the grader and a template whose one screen is production.
        await data.Client.Hub.Terminal_UpdateAsync(terminal);
        var boxes = await data.Client.CreateProductAsync("CX" + data.Key, data.Gtin);
        var eggs = await data.Client.CreateProductAsync("PO" + data.Key, CheckDigit("0561" + data.Key + "123"));
        // The BOM uses one box for each unit of the egg product, so the boxes on the pallets are
        // what the run takes in.
        var bomId = await new ApiBOMService(data.Client.Get<IApiClient>()).AddAsync(new BOM
        {
            Name = "Embalar " + data.Key, BaseQuantity = 1, ProductId = eggs.Id!.Value,
            Lines = [new BOMLine { LineNumber = 1, ProductId = boxes.Id, ProductQuantity = 1, UOMId = UOM.BaseUnitId }]
        });
        var runs = data.Client.Get<IProductionRunService>();
        var runId = await runs.SaveAsync(new ProductionRun
        {
            Date = DateTime.Today, StartDateTime = DateTime.Now, EggGraderId = grader.Id, PackingCenterLocationId = data.PackingCentre.Id,
            OriginLocationId = data.WarehouseB.Id, DestinationLocationId = data.PackingCentre.Id, ProductionRunStatusId = ProductionRunStatus.InProgressId
        });
        // The run's product is the egg product with that BOM, so the box pallets scanned below can
        // go into the run.
        await runs.AddProductAsync(runId, new ProductionRunProduct { ProductId = eggs.Id, BOMId = bomId, PlannedQuantity = 360 });
        // The pallet of the older lot is the head of the queue.
        var pallets = new List<HandlingUnit>();
        var allocations = new List<DocumentLineAllocation>();
        // Yesterday's lay date comes first, so pallets[0] holds the older lot.
        foreach (var layDate in new[] { DateTime.Today.AddDays(-1), DateTime.Today })
        {
            // The SSCC body ends in the count of pallets already made, 0 then 1, so the two SSCCs
            // differ.
            var pallet = await data.Client.CreatePalletAsync(CheckDigit("35600" + data.Key + "00000" + pallets.Count), data.Series, data.WarehouseA);
            var lot = new Lot { Code = "L" + pallet.HandlingUnitIdentifier, LotTypeId = LotType.CustomId, ProductId = boxes.Id, SeriesId = data.Series.Id, LayDate = layDate };
            lot.Id = await data.Client.Get<ILotService>().SaveAsync(lot);
            pallets.Add(pallet);
            allocations.Add(new DocumentLineAllocation
            {
                ProductId = boxes.Id, UOMId = UOM.BaseUnitId, Quantity = 30, DestinationLocationId = data.WarehouseA.Id, LotId = lot.Id,
                ProductPackagingId = boxes.ProductPackagings![0].Id, DestinationHandlingUnitId = pallet.Id
            });
        }
        var documents = data.Client.Get<IDocumentService>();
        // One finished SI puts both allocations of 30 into WarehouseA as 60 units of stock.
        await documents.SetDocumentStatusAsync(await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.SIId, SeriesId = data.Series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Now, DestinationLocationId = data.WarehouseA.Id,
            DocumentLines = [new DocumentLine { LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = boxes.Id, UOMId = UOM.BaseUnitId, Quantity = 60, DocumentLineAllocations = allocations }]
        }), DocumentStatus.FinishedCode);
        await using var scanTerminal = new ScanTerminal(server, data.Terminal.Id);
        var cut = scanTerminal.RenderPage<ProductionRunPage>(("Id", runId));
        cut.WaitForAssertion(() => Assert.Contains(grader.Name!, cut.Markup), Wait);
        // After each scan into the run, the quantity status starts with the running total: 30,
        // then 60.
        foreach (var (pallet, stock) in new[] { (pallets[0], "30/"), (pallets[1], "60/") })
        {
            await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter(pallet.HandlingUnitIdentifier));
            cut.WaitForAssertion(() => Assert.StartsWith(stock, cut.Find(".qty-status").TextContent), Wait);
        }

        var snackbar = scanTerminal.Services.GetRequiredService<ISnackbar>();
        // The pallet behind in the queue is scanned first and goes back whole. The head of the
        // queue asks for its quantity in a dialog.
        foreach (var pallet in new[] { pallets[1], pallets[0] })
        {
            // Clearing the snackbar means the success message waited on below can only come from
            // this scan.
            await cut.InvokeAsync(snackbar.Clear);
            await cut.InvokeAsync(() => cut.Instance.OnGlobalEnter(pallet.HandlingUnitIdentifier));
            if (pallet == pallets[0])
                Click(cut, ".mud-dialog button", b => b.TextContent.Trim() == "Confirmar");

            cut.WaitForAssertion(() => Assert.Contains("Movimento de saida realizado com sucesso.", cut.Markup), Wait);
            var level = Assert.Single(await data.Client.Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter { HandlingUnitIds = [pallet.Id!.Value] }));
            // Each pallet ends with one stock level of 30 back in WarehouseA, the store it came
            // from.
            Assert.Equal((data.WarehouseA.Id, 30m), (level.Location.Id, level.Quantity));
        }
    }

    /// <summary>
    /// The code and name come from Key, so the name is the same as the customerName the offline
    /// shipment test looks for.
    /// </summary>
    private static async Task<Guid?> AddCustomerAsync(TerminalData data) =>
        await data.Client.Hub.Customer_AddAsync(new Customer { Code = "C" + data.Key, Name = "Cliente " + data.Key });

    /// <summary>
    /// The fields filled here are those every document in these tests shares. The saved document is
    /// read back so its Barcode and Id come from the server.
    /// </summary>
    private static async Task<Document> SaveDocumentAsync(TerminalData data, Document document)
    {
        (document.SeriesId, document.DocumentStatusId, document.Date, document.OriginLocationId, document.DocumentLines) =
            (data.Series.Id, DocumentStatus.OpenId, DateTime.Today, data.WarehouseA.Id, []);
        var documents = data.Client.Get<IDocumentService>();
        return await documents.FindByIdAsync(await documents.SaveDocumentAsync(document));
    }

    /// <summary>
    /// A product as the back office makes one for sale: sold in its own unit by default.
    /// </summary>
    private static async Task<Product> CreateSalesProductAsync(TerminalData data, string code, string gtin)
    {
        // The product code is "PS", then code, then Key, for example PSA plus Key for the first
        // sale product.
        var product = await data.Client.CreateProductAsync("PS" + code + data.Key, gtin);
        product.DefaultSalesUOMId = UOM.BaseUnitId;
        await data.Client.Get<IProductService>().UpdateAsync(product);
        return product;
    }

    /// <summary>The GS1 mod-10 check digit appended to an odd-length body (GTIN-14, SSCC).</summary>
    private static string CheckDigit(string body) =>
        body + (10 - body.Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum() % 10) % 10;

    /// <summary>A print server that records the documents it is asked to print.</summary>
    private sealed class PrintingHubClient(IEntityEventStore events) : BaseApiHubClient(events)
    {
        public List<(Guid, string, string, int)> Jobs { get; } = [];

        /// <summary>
        /// The override only records the request and reports success, so the test can check what
        /// was sent.
        /// </summary>
        public override Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies)
        {
            Jobs.Add((documentId, printer, reportId, numCopies));
            return Task.FromResult(true);
        }
    }
}
