using Bralebex.Core.Entities;

namespace Bralebex.Tests;

/// <summary>
/// The server side of the back office's production, stock and report windows.
/// </summary>
[Collection(ServerCollection.Name)]
public class ProductionStockWindowTests(ServerFixture server)
{
    /// <summary>
    /// The report index adds, saves (from the designer), renames and deletes a report whose name
    /// has capitals: its id is lowercase, and the server finds the file by it on a case-sensitive
    /// file system.
    /// </summary>
    [Fact]
    public async Task ReportFile_WithCapitalsInItsName_IsAddedSavedRenamedAndDeletedByItsId()
    {
        await using var client = await server.ConnectClientAsync();
        var content = "<Report>cliente</Report>"u8.ToArray();

        var added = await client.Hub.ReportFile_AddAsync(new ReportFile { Name = "Guia Cliente", ReportTypeId = ReportType.Documents });
        added!.Content = content;
        await client.Hub.ReportFile_UpdateAsync(added);
        var renamed = await client.Hub.ReportFile_RenameAsync(added.Id, "Guia Cliente B");
        var found = await client.Hub.ReportFile_FindByIdAsync(renamed.Id, true);
        var deleted = await client.Hub.ReportFile_DeleteAsync(renamed);
        var listed = await client.Hub.ReportFile_GetByTypeIdAsync(ReportType.Documents);

        Assert.Equal("documents/guia cliente.frx", added.Id);
        Assert.Equal("Guia Cliente B", renamed.Name);
        Assert.Equal(content, found!.Content);
        Assert.True(deleted);
        Assert.DoesNotContain(listed, r => r.Name.StartsWith("Guia Cliente", StringComparison.OrdinalIgnoreCase));
    }
}
