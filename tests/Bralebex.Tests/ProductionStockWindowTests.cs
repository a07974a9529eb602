using Bralebex.Core.Entities;

namespace Bralebex.Tests;

/// <summary>
/// The server side of the back office's production, stock and report windows.
/// </summary>
[Collection(ServerCollection.Name)]
public class ProductionStockWindowTests(ServerFixture server)
{
    /// <summary>
    /// The report index adds, renames and deletes a report whose name has capitals: its id is
    /// lowercase, and the server finds the file by it on a case-sensitive file system.
    /// </summary>
    [Fact]
    public async Task ReportFile_WithCapitalsInItsName_IsAddedRenamedAndDeletedByItsId()
    {
        await using var client = await server.ConnectClientAsync();

        var added = await client.Hub.ReportFile_AddAsync(new ReportFile { Name = "Guia Cliente", ReportTypeId = ReportType.Documents });
        var renamed = await client.Hub.ReportFile_RenameAsync(added!.Id, "Guia Cliente B");
        var deleted = await client.Hub.ReportFile_DeleteAsync(renamed);
        var listed = await client.Hub.ReportFile_GetByTypeIdAsync(ReportType.Documents);

        Assert.Equal("documents/guia cliente.frx", added.Id);
        Assert.Equal("Guia Cliente B", renamed.Name);
        Assert.True(deleted);
        Assert.DoesNotContain(listed, r => r.Name.StartsWith("Guia Cliente"));
    }
}
