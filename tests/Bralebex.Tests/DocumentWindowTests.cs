/*
 * Checks against the running server that a document read with the back office include lists and
 * saved back keeps its children. The test builds an MS draft with one egg grading result and one
 * line carrying one allocation, and records their ids from a first read. It then saves the
 * document back twice, once after reading it with DocumentUtil.DocumentIncludes and once after
 * reading it with DocumentRPIncludes, and reads it again. Matching ids show that the children were
 * kept rather than replaced. The last assertion shows that the RP include list also loads the
 * document-level allocations together with their product, lot, location and handling unit.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;

namespace Bralebex.Tests;

/// <summary>
/// The include lists the back office's document windows load a document with, against the
/// running server: what they read is what a save writes back.
/// </summary>
[Collection(ServerCollection.Name)]
public class DocumentWindowTests(ServerFixture server)
{
    [Fact]
    public async Task DocumentReadWithTheEditIncludes_KeepsItsAllocationsAndGradingResults_WhenSavedBack()
    {
        await using var client = await server.ConnectClientAsync();
        var origin = await client.CreatePackingCentreAsync("PCWIN1");
        var destination = await client.CreatePackingCentreAsync("PCWIN2");
        var series = await client.CreateSeriesAsync("WIN");
        var product = await client.CreateProductAsync("PWIN", "05601234567922");
        var lot = await client.CreateLotAsync("LWIN01", product, series);
        var pallet = await client.CreatePalletAsync("356000000000000046", series, origin);
        // The producer site is referenced only by the grading result; its id is what the stored
        // result must still point to after both save-backs.
        var siteId = await client.Hub.EggProducerSite_AddAsync(new EggProducerSite { Code = "PTWIN1", AltCode = "W1", EggProducerTypeCode = EggProducerTypeCode.Internal });
        var documents = client.Get<IDocumentService>();
        var id = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.MSId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Now,
            OriginLocationId = origin.Id, DestinationLocationId = destination.Id,
            DocumentEggGradingResults = [new DocumentEggGradingResult { EggProducerSiteId = siteId, Quantity = 360 }],
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 12,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 12, LotId = lot.Id,
                            OriginLocationId = origin.Id, DestinationLocationId = destination.Id, OriginHandlingUnitId = pallet.Id
                        }
                    ]
                }
            ]
        });
        // This read happens before any save-back, so its child ids are the baseline that the final
        // read is compared with.
        var saved = await documents.FindByIdAsync(id, DocumentUtil.DocumentRPIncludes);

        // As the detail windows do: read with their includes, save the same document back.
        await documents.SaveDocumentAsync(await documents.FindByIdAsync(id, DocumentUtil.DocumentIncludes));
        // Each save-back starts from a fresh read, so this RP round trip sees whatever the
        // DocumentIncludes round trip above wrote.
        await documents.SaveDocumentAsync(await documents.FindByIdAsync(id, DocumentUtil.DocumentRPIncludes));
        var stored = await documents.FindByIdAsync(id, DocumentUtil.DocumentRPIncludes);

        var allocation = Assert.Single(Assert.Single(stored.DocumentLines!).DocumentLineAllocations);
        // The test compares ids, not just values: a child that was deleted and inserted again
        // would carry a new id and fail here.
        Assert.Equal(Assert.Single(saved.DocumentLines!).DocumentLineAllocations.Single().Id, allocation.Id);
        Assert.Equal((lot.Id, origin.Id, destination.Id, pallet.Id), (allocation.LotId, allocation.OriginLocationId, allocation.DestinationLocationId, allocation.OriginHandlingUnitId));
        var result = Assert.Single(stored.DocumentEggGradingResults!);
        // The grading result must keep its id, its producer site and the quantity of 360 through
        // both round trips.
        Assert.Equal((saved.DocumentEggGradingResults!.Single().Id, siteId, 360m), (result.Id, result.EggProducerSiteId, result.Quantity));
        // The RP window reads the document's own allocations with their references.
        var documentAllocation = Assert.Single(stored.DocumentLineAllocations!);
        Assert.Equal((product.Id, lot.Code, origin.Id, pallet.Id), (documentAllocation.Product!.Id, documentAllocation.Lot!.Code, documentAllocation.OriginLocation!.Id, documentAllocation.OriginHandlingUnit!.Id));
    }
}
