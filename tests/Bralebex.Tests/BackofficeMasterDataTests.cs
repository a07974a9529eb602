using Bralebex.Client.Interfaces;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using TerminalData = Bralebex.Tests.ScanTerminalPageTests.TerminalData;

namespace Bralebex.Tests;

/// <summary>
/// What the back office's terminal window and validity-risk list send and read,
/// through the client against the server.
/// </summary>
[Collection(ServerCollection.Name)]
public sealed class BackofficeMasterDataTests(ServerFixture server)
{
    /// <summary>
    /// Printers picked from the terminal printers and an EX rule, saved as TerminalDetailVM saves
    /// them, are what the scan terminal prints an EX and a pallet label with.
    /// </summary>
    [Fact]
    public async Task TerminalSetUpInTheBackOffice_PrintsEXByItsRuleAndPalletLabelsOnThePickedPrinter()
    {
        await using var data = await TerminalData.CreateAsync(server);
        await using var printSite = await TerminalData.CreateAsync(server);
        var printServerId = printSite.Terminal.Id!.Value;
        var apiClient = data.Client.Get<IApiClient>();
        var terminals = new ApiTerminalService(apiClient, data.Client.Events);
        var printerService = new ApiTerminalPrinterService(apiClient);
        await printerService.SyncAllAsync(printServerId, ["P1", "L1"]);
        var printers = (await printerService.GetAllAsync([nameof(TerminalPrinter.Terminal)])).Where(p => p.TerminalId == printServerId).ToList();
        var (documentPrinter, labelPrinter) = (printers.Single(p => p.Name == "P1"), printers.Single(p => p.Name == "L1"));
        var terminal = (await terminals.FindByIdAsync(data.Terminal.Id!.Value, TerminalUtil.EditIncludes))!;

        (terminal.DocumentPrinterTerminalId, terminal.DocumentPrinter, terminal.DocumentReport, terminal.DocumentNumCopies) = (documentPrinter.TerminalId, documentPrinter.Name, "documents/guia.frx", 1);
        (terminal.PalletLabelPrinterTerminalId, terminal.PalletLabelPrinter, terminal.PalletLabelReport) = (labelPrinter.TerminalId, labelPrinter.Name, "palletlabels/palete.frx");
        var exRule = new TerminalDocumentTemplateRuleModel
        {
            DocumentType = (await data.Client.Hub.DocumentType_GetAllAsync()).Single(t => t.Id == DocumentType.EXId),
            TerminalPrinter = labelPrinter, Report = "documents/ex.frx"
        };
        terminal.TerminalDocumentTemplateRules = [exRule.GetEntity()];
        await terminals.SaveAsync(terminal);
        var saved = new TerminalModel((await terminals.FindByIdAsync(terminal.Id!.Value, TerminalUtil.EditIncludes))!);

        Assert.Equal(new DocumentPrintOptions(printServerId, "L1", "documents/ex.frx", 1), saved.GetDocumentPrintOptions(DocumentType.EXId));
        Assert.Equal(new DocumentPrintOptions(printServerId, "P1", "documents/guia.frx", 1), saved.GetDocumentPrintOptions(DocumentType.GTId));
        Assert.Equal((printServerId, "L1", "palletlabels/palete.frx"), (saved.PalletLabelPrinterTerminalId, saved.PalletLabelPrinter, saved.PalletLabelReport));
    }

    [Fact]
    public async Task ValidityRisks_AreNarrowedByLocationProductAndLotCode()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Random.Shared.Next(100000, 999999).ToString();
        var (locationA, locationB) = (await client.CreatePackingCentreAsync("VA" + key), await client.CreatePackingCentreAsync("VB" + key));
        var series = await client.CreateSeriesAsync("V" + key[..3]);
        var product = await client.CreateProductAsync("PV" + key, "0563" + key + "123" + GtinUtil.CalculateCheckDigit("0563" + key + "123"));
        var lotA = await StockLotExpiringAsync(client, "LVA" + key, product, series, locationA);
        var lotB = await StockLotExpiringAsync(client, "LVB" + key, product, series, locationB);
        var inventory = client.Get<IInventoryService>();

        async Task<List<Guid?>> LotsAsync(InventoryFilter filter) =>
            [.. (await InventoryUtil.GetLotValidityRisksAsync(inventory, filter)).Select(r => r.Lot.Id).Order()];

        Assert.Equal(new[] { lotA.Id, lotB.Id }.Order(), await LotsAsync(new InventoryFilter { ProductIds = [product.Id!.Value] }));
        Assert.Equal([lotA.Id], await LotsAsync(new InventoryFilter { ProductIds = [product.Id!.Value], LocationIds = [locationA.Id!.Value] }));
        Assert.Equal([lotB.Id], await LotsAsync(new InventoryFilter { ProductIds = [product.Id!.Value], LotCodeSearch = lotB.Code }));
    }

    /// <summary>
    /// A lot of the product that expires in five days, with 12 units put into the location by a
    /// finished stock inventory.
    /// </summary>
    private static async Task<Lot> StockLotExpiringAsync(TestClient client, string code, Product product, Series series, Location location)
    {
        var lot = new Lot { Code = code, LotTypeId = LotType.CustomId, ProductId = product.Id, SeriesId = series.Id, BestBeforeDate = DateTime.Today.AddDays(5) };
        lot.Id = await client.Get<ILotService>().SaveAsync(lot);
        var documents = client.Get<IDocumentService>();
        var id = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.SIId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Now, DestinationLocationId = location.Id,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 12,
                    DocumentLineAllocations = [new DocumentLineAllocation { ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 12, DestinationLocationId = location.Id, LotId = lot.Id }]
                }
            ]
        });
        await documents.SetDocumentStatusAsync(id, DocumentStatus.FinishedCode);
        return lot;
    }
}
