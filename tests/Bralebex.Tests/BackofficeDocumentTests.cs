using Bralebex.Client.Services;
using Bralebex.Core.Caching;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

/// <summary>
/// The statuses the back office's document windows take from a document type's status mappings,
/// against the running server.
/// </summary>
[Collection(ServerCollection.Name)]
public class BackofficeDocumentTests(ServerFixture server)
{
    [Fact]
    public async Task WorkflowStatuses_AreTheTypesMappedOnes_AndAnOPPostedToItsFinalStatusMovesItsStock()
    {
        await using var client = await server.ConnectClientAsync(configure: s => s.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>());
        var mappings = client.Get<IDocumentTypeDocumentStatusMappingService>();
        var op = await DocumentUtil.GetWorkflowStatusesAsync(mappings, DocumentType.OPId);
        var ec = await DocumentUtil.GetWorkflowStatusesAsync(mappings, DocumentType.ECId);

        Assert.Equal((DocumentStatus.DraftCode, DocumentStatus.ConfirmedCode, DocumentStatus.CanceledCode), (op.Initial.Code, op.Final.Code, op.Cancel.Code));
        Assert.Equal((DocumentStatus.DraftCode, DocumentStatus.ClosedCode, DocumentStatus.CanceledCode), (ec.Initial.Code, ec.Final.Code, ec.Cancel.Code));

        // As the OP window does: a new order in the initial status with a by-product line, then "Finalizar".
        var destination = await client.CreatePackingCentreAsync("PCBODOC");
        var series = await client.CreateSeriesAsync("BODOC");
        var product = await client.CreateProductAsync("PBODOC", "05601234567953");
        var documents = client.Get<IDocumentService>();
        var id = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.OPId, SeriesId = series.Id, DocumentStatusId = op.Initial.Id, Date = DateTime.Now, DestinationLocationId = destination.Id,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, DocumentLineType = DocumentLineType.ByProduct, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 24,
                    DocumentLineAllocations = [new DocumentLineAllocation { ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 24, DestinationLocationId = destination.Id }]
                }
            ]
        });
        await documents.SetDocumentStatusAsync(id, op.Final.Code);

        var level = Assert.Single(await client.Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter { ProductIds = [product.Id!.Value] }));
        Assert.Equal((destination.Id, 24m), (level.Location.Id, level.Quantity));
    }

    /// <summary>
    /// As the RP window's "Anular" and then its "Finalizar" do: the cancelled RP is still the run's
    /// reconciliation, which its windows load editable and save back with the status they set.
    /// </summary>
    [Fact]
    public async Task CancelledRP_IsFoundAgainAndSavedBackFinished()
    {
        await using var client = await server.ConnectClientAsync(configure: s =>
        {
            s.AddSingleton<IServiceCache, MemoryServiceCache>();
            s.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();
        });
        var centre = await client.CreatePackingCentreAsync("PCBORP");
        var series = await client.CreateSeriesAsync("BORP");
        var run = new ProductionRun
        {
            Date = DateTime.Today, StartDateTime = DateTime.Now, EggGraderId = (await client.CreateEggGraderAsync("GBORP", centre)).Id,
            PackingCenterLocationId = centre.Id, OriginLocationId = centre.Id, DestinationLocationId = centre.Id, ProductionRunStatusId = ProductionRunStatus.InProgressId
        };
        run.Id = await client.Get<IProductionRunService>().SaveAsync(run);
        var documents = client.Get<IDocumentService>();
        var id = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RPId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Today, ProductionRunId = run.Id
        });
        await documents.SetDocumentStatusAsync(id, DocumentStatus.CanceledCode);

        var cancelled = Assert.Single(await DocumentUtil.GetProductionReconciliationsAsync(documents, run.Id.Value));
        Assert.Equal((id, DocumentStatus.CanceledId), (cancelled.Id, cancelled.DocumentStatusId));
        cancelled.DocumentStatus = await client.Get<IDocumentStatusService>().FindByCodeAsync(DocumentStatus.FinishedCode);
        cancelled.DocumentStatusId = cancelled.DocumentStatus!.Id;
        await documents.SaveDocumentAsync(cancelled);

        Assert.Equal(DocumentStatus.FinishedId, (await documents.FindByIdAsync(id))!.DocumentStatusId);
    }
}
