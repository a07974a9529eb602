/*
 * Integration tests against the shared server fixture, reaching it through hub calls on connected
 * clients, plain HTTP and services resolved from its container. The update test writes a Velopack
 * folder feed for every ApplicationType value, runs check, download and index writing for each in
 * one scope, and only then reads the reported version through a client and the package through
 * HTTP. The print test connects a client whose hub client is replaced by one that records the
 * forwarded job. The lease test records the other client's lease events and waits on them before
 * each step that depends on the lease state.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.Json;
using Bralebex.Client.Hubs;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Server.Configuration;
using Bralebex.Server.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

/// <summary>
/// The server's jobs beyond plain data: update downloads, printing through a print-server
/// terminal, report files and document leases.
/// </summary>
[Collection(ServerCollection.Name)]
public class ServerJobTests(ServerFixture server)
{
    /// <summary>
    /// One round of the update download loop against a folder feed that holds version 99.1.0 of
    /// every application: the packages are fetched, the server reports that version, and the
    /// download endpoint serves the package.
    /// </summary>
    [Fact]
    public async Task UpdateDownload_FetchesEveryApplicationsRelease_ReportsItsVersion_AndServesThePackage()
    {
        // Each feed goes in a subfolder named after the application under the configured release
        // source, which is where the downloader reads from.
        var releaseSource = server.Services.GetRequiredService<AppSettings>().Updates.ReleaseSource;
        var packages = new Dictionary<ApplicationType, byte[]>();
        foreach (var app in Enum.GetValues<ApplicationType>())
            packages[app] = WriteFeed(Path.Join(releaseSource, app.ToString()), $"Bralebex.{app}", "99.1.0");

        // The downloader and Velopack services are taken from a scope that is disposed before any
        // client connects, so all feeds are fetched and indexed first.
        using (var scope = server.Services.CreateScope())
        {
            var downloader = scope.ServiceProvider.GetRequiredService<UpdateDownloaderService>();
            var velopack = scope.ServiceProvider.GetRequiredService<VelopackService>();
            foreach (var app in Enum.GetValues<ApplicationType>())
            {
                // Each application must find version 99.1.0 before its packages are downloaded and
                // its release index is written, in that order.
                Assert.True(await downloader.CheckForUpdatesAsync(app, CancellationToken.None));
                await downloader.DownloadUpdatesAsync(app, CancellationToken.None);
                await velopack.WriteReleaseIndexAsync(app, CancellationToken.None);
            }
        }

        // The hub reports the server's version, and the plain HTTP endpoint serves the stored
        // Terminal package.
        await using var client = await server.ConnectClientAsync();
        var version = await client.Hub.Release_CheckForServerUpdatesAsync();
        var served = await server.Http.GetByteArrayAsync($"api/update/{ApplicationType.Terminal}");

        Assert.Equal("99.1.0", version!.Version);
        // Comparing with the bytes written to the feed shows the package went through download and
        // serving unchanged.
        Assert.Equal(packages[ApplicationType.Terminal], served);
    }

    /// <summary>
    /// A Velopack folder feed: one full package (a zip with its nuspec) and the release index
    /// naming it. Returns the package's bytes.
    /// </summary>
    private static byte[] WriteFeed(string directory, string packageId, string version)
    {
        Directory.CreateDirectory(directory);
        // For example, packageId Bralebex.Terminal and version 99.1.0 give
        // Bralebex.Terminal-99.1.0-full.nupkg.
        var fileName = $"{packageId}-{version}-full.nupkg";
        using (var zip = ZipFile.Open(Path.Join(directory, fileName), ZipArchiveMode.Create))
        using (var nuspec = new StreamWriter(zip.CreateEntry($"{packageId}.nuspec").Open()))
        {
            nuspec.Write($"""
                <?xml version="1.0" encoding="utf-8"?>
                <package xmlns="http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd">
                  <metadata><id>{packageId}</id><version>{version}</version><title>{packageId}</title><authors>Bralebex</authors><description>{packageId}</description></metadata>
                </package>
                """);
        }
        // The bytes are read only after both using blocks have closed, so the zip is complete on
        // disk before its hashes and size go into the index.
        var bytes = File.ReadAllBytes(Path.Join(directory, fileName));
        var asset = new
        {
            PackageId = packageId, Version = version, Type = "Full", FileName = fileName,
            SHA1 = Convert.ToHexString(SHA1.HashData(bytes)), SHA256 = Convert.ToHexString(SHA256.HashData(bytes)), Size = bytes.LongLength
        };
        // The index sits beside the package under the name GetVeloReleaseIndexName gives for a
        // null argument, listing the one full asset with its SHA1, SHA256 and size.
        File.WriteAllText(Path.Join(directory, UpdateDownloaderService.GetVeloReleaseIndexName(null)), JsonSerializer.Serialize(new { Assets = new[] { asset } }));
        return bytes;
    }

    [Fact]
    public async Task PrintServerCall_IsForwardedToTheTerminalsConnection_AndReturnsItsAnswer()
    {
        var terminalId = Guid.NewGuid();
        // The print server connects under the terminal id, with PrintingHubClient replacing the
        // default IApiHubClient so the server's forwarded call can be seen.
        await using var printServer = await server.ConnectClientAsync(terminalId, s => s.AddSingleton<IApiHubClient, PrintingHubClient>());
        await using var caller = await server.ConnectClientAsync();
        // The print server's own call runs after its connection has been registered.
        Assert.Contains(terminalId, await printServer.Hub.Hub_GetConnectedTerminalIdsAsync());
        var documentId = Guid.NewGuid();

        var printed = await caller.Hub.PrintServer_PrintDocumentAsync(terminalId, documentId, "ZEBRA1", "documents/guia.frx", 2);
        // A terminal id with no connection gets false instead of a forwarded call.
        var unknownTerminal = await caller.Hub.PrintServer_PrintDocumentAsync(Guid.NewGuid(), documentId, "ZEBRA1", "documents/guia.frx", 2);

        Assert.True(printed);
        // The recorded tuple must carry all four arguments exactly as the caller passed them.
        Assert.Equal((documentId, "ZEBRA1", "documents/guia.frx", 2), ((PrintingHubClient)printServer.Get<IApiHubClient>()).Job);
        Assert.False(unknownTerminal);
    }

    /// <summary>
    /// Keeps only the most recent job it received and always answers true, so the caller's result
    /// comes from this override.
    /// </summary>
    private sealed class PrintingHubClient(IEntityEventStore events) : BaseApiHubClient(events)
    {
        public (Guid, string, string, int) Job { get; private set; }

        public override Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies)
        {
            Job = (documentId, printer, reportId, numCopies);
            return Task.FromResult(true);
        }
    }

    [Fact]
    public async Task ReportFile_SavedThroughTheHub_IsListedAndReadBackWithItsContent()
    {
        await using var client = await server.ConnectClientAsync();
        var content = "<Report>guia</Report>"u8.ToArray();

        // The server assigns the id from the report type and the name, as the first assertion
        // shows: documents/guia_teste.frx.
        var added = await client.Hub.ReportFile_AddAsync(new ReportFile { Name = "guia_teste", ReportTypeId = ReportType.Documents });
        added.Content = content;
        // The content is set only after the add, so the listing and the read-back depend on this
        // update being stored.
        await client.Hub.ReportFile_UpdateAsync(added);
        var listed = await client.Hub.ReportFile_GetByTypeIdAsync(ReportType.Documents);
        // Passing true must return the content, because Content is compared with the saved bytes
        // below.
        var found = await client.Hub.ReportFile_FindByIdAsync(added.Id, true);

        Assert.Equal("documents/guia_teste.frx", added.Id);
        // The listing must report a Size equal to the content's length, 21 bytes here.
        Assert.Contains(listed, r => r.Id == added.Id && r.Size == content.Length);
        Assert.Equal(content, found!.Content);
    }

    [Fact]
    public async Task DocumentLease_HeldByOneClient_IsRefusedToAnother_UntilReleased()
    {
        await using var holder = await server.ConnectClientAsync();
        await using var other = await server.ConnectClientAsync();
        // Both recorders start before any lease call so neither event can arrive unseen.
        using var created = other.Record<DocumentLeaseCreatedEvent>();
        using var deleted = other.Record<DocumentLeaseDeletedEvent>();
        var documentId = Guid.NewGuid();

        var lease = await holder.Hub.DocumentLease_AcquireAsync(documentId, Guid.NewGuid(), TimeSpan.FromMinutes(5));
        // The other client tries only after the created event reaches it, so the refusal reflects
        // a lease the server has already stored.
        await created.WaitForAsync(e => e.DocumentLease.DocumentId == documentId);
        var refused = await other.Hub.DocumentLease_AcquireAsync(documentId, Guid.NewGuid(), TimeSpan.FromMinutes(5));
        var seen = await other.Hub.DocumentLease_FindByDocumentIdAsync(documentId);

        Assert.Null(refused);
        // The lease the other client finds is the holder's, matched by session id.
        Assert.Equal(lease!.SessionId, seen!.SessionId);

        Assert.True(await holder.Hub.DocumentLease_ReleaseAsync(lease));
        // After the release, the deleted event must reach the other client before its new attempt
        // is expected to succeed.
        await deleted.WaitForAsync(e => e.DocumentLease.DocumentId == documentId);
        Assert.NotNull(await other.Hub.DocumentLease_AcquireAsync(documentId, Guid.NewGuid(), TimeSpan.FromMinutes(5)));
    }
}
