/*
 * Tests report templates through a client of the shared in-process server. One test checks that
 * adding the same name twice is refused and that the first template's content survives. The other
 * checks that a local report file service writes the server's templates, content included. Key
 * adds a random suffix so names from different tests on the same server do not meet.
 */
using Bralebex.Core.Entities;
using Bralebex.Reporting.Services;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

/// <summary>
/// Report templates: the back office's report index adds them on the server, and the barn entry
/// terminal copies the server's templates into its own report folder.
/// </summary>
[Collection(ServerCollection.Name)]
public class ReportFileTests(ServerFixture server)
{
    /// <summary>
    /// The upper bound is exclusive, so the result is always six digits, from 100000 to 999998; a
    /// repeat is unlikely but possible.
    /// </summary>
    private static string Key() => Random.Shared.Next(100000, 999999).ToString();

    [Fact]
    public async Task ReportFile_AddedAgainUnderItsName_IsRefusedAndKeepsItsTemplate()
    {
        await using var client = await server.ConnectClientAsync();
        var content = "<Report>guia</Report>"u8.ToArray();
        var report = new ReportFile { Name = "Guia " + Key(), ReportTypeId = ReportType.Documents };

        var added = await client.Hub.ReportFile_AddAsync(report);
        added.Content = content;
        await client.Hub.ReportFile_UpdateAsync(added);

        // The server refuses the second add of the same name, and the refusal reaches the client
        // as a HubException.
        await Assert.ThrowsAsync<HubException>(() => client.Hub.ReportFile_AddAsync(report));
        Assert.Equal(content, (await client.Hub.ReportFile_FindByIdAsync(added.Id, true))!.Content);
    }

    [Fact]
    public async Task ReportFiles_SyncedFromTheServer_AreWrittenWithTheirTemplates()
    {
        await using var client = await server.ConnectClientAsync(configure: s =>
        {
            // Registered on this client's own container so that client.Get can build the local
            // service.
            s.AddSingleton<ReportTypeService>();
            s.AddTransient<LocalReportFileService>();
        });
        var content = "<Report>etiqueta</Report>"u8.ToArray();
        var added = await client.Hub.ReportFile_AddAsync(new ReportFile { Name = "Etiqueta " + Key(), ReportTypeId = ReportType.Documents });
        added.Content = content;
        await client.Hub.ReportFile_UpdateAsync(added);
        var local = client.Get<LocalReportFileService>();

        // The list is fetched with includeContent: true; that content is what the local copy is
        // then compared against.
        await local.SyncAllAsync(await client.Hub.ReportFile_GetAllAsync(includeContent: true));

        Assert.Equal(content, (await local.FindByIdAsync(added.Id, true))!.Content);
    }
}
