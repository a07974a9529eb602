/*
 * Replaces the single-column index on DocumentLineAllocations.DestinationHandlingUnitId with a
 * filtered index on DestinationHandlingUnitId and CreatedAt that also includes DocumentId, and
 * Down restores the old index.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(Bralebex.Persistence.EFCore.DbContexts.AppDbContext))]
[Migration("20260610120748_AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex")]
public partial class AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Up and Down each drop the other's index, so running them in turn returns the table to
        // its prior indexes.
        migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
                table: "DocumentLineAllocations");

        // The filter indexes only rows with a destination and IsDeleted = 0, and DocumentId is
        // stored in the index without being a key column.
        migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAt",
                table: "DocumentLineAllocations",
                columns: new[] { "DestinationHandlingUnitId", "CreatedAt" },
                filter: "DestinationHandlingUnitId IS NOT NULL AND IsDeleted = 0")
            .Annotation("SqlServer:Include", new[] { "DocumentId" });
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAt",
                table: "DocumentLineAllocations");

        // Back to an unfiltered index, so null-destination and deleted rows are indexed again.
        migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
                table: "DocumentLineAllocations",
                column: "DestinationHandlingUnitId");
    }
}
