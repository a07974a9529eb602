/*
 * Swaps the single-column index on DocumentLineAllocations.DestinationHandlingUnitId for a
 * filtered composite index on DestinationHandlingUnitId then CreatedAt; Down reverses the swap and
 * restores the original unfiltered index.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Bralebex.Persistence.EFCore.DbContexts;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260610120706_AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex")]
    public partial class AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
                table: "DocumentLineAllocations");

            // The filter makes this a SQLite partial index holding only rows with a destination
            // and IsDeleted = 0, so SQLite uses it only for queries whose WHERE clause implies
            // both conditions. CreatedAt as the second key lets one handling unit's rows be read
            // in creation order.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAt",
                table: "DocumentLineAllocations",
                columns: new[] { "DestinationHandlingUnitId", "CreatedAt" },
                filter: "DestinationHandlingUnitId IS NOT NULL AND IsDeleted = 0");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAt",
                table: "DocumentLineAllocations");

            // The restored index covers every row again, including the null-destination and
            // IsDeleted rows that the filtered index leaves out.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
                table: "DocumentLineAllocations",
                column: "DestinationHandlingUnitId");
        }
    }
}
