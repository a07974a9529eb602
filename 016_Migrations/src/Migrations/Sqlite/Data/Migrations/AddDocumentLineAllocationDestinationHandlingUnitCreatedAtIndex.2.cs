/*
 * Adds a composite index on DocumentLineAllocations over DestinationHandlingUnitId then
 * CreatedAtUtc when the migration is applied, and removes it when rolled back.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable
namespace Migrations.Sqlite.Data.Migrations;
/// <inheritdoc />
public partial class AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Column order matters: the index can serve filters on DestinationHandlingUnitId alone, or
        // on it plus CreatedAtUtc ordering or ranges, but not CreatedAtUtc alone.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAtUtc",
            table: "DocumentLineAllocations",
            columns: new[] { "DestinationHandlingUnitId", "CreatedAtUtc" });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The name must match the one in Up, or rollback drops nothing.
        migrationBuilder.DropIndex(
            name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAtUtc",
            table: "DocumentLineAllocations");
    }
}
