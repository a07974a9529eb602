using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260903095118_AddProductionRunIdToDocument")]
public partial class AddProductionRunIdToDocument : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing rows start with no value in this nullable column until the backfill below sets
        // real run ids; rows without a matching run stay null.
        migrationBuilder.AddColumn<Guid>(
            name: "ProductionRunId",
            table: "Documents",
            type: "uniqueidentifier",
            nullable: true);

        migrationBuilder.CreateIndex(
            name: "IX_Documents_ProductionRunId",
            table: "Documents",
            column: "ProductionRunId");

        // Backfill historical production-origin output documents: every Document with
        // DocumentTypeCode = PRODUCTION-OUTPUT and a SourceDocumentId is paired with the
        // run that shares its SourceDocumentId.
        migrationBuilder.Sql(@"
UPDATE d
SET d.ProductionRunId = pr.Id
FROM Documents d
JOIN ProductionRuns pr ON pr.SourceDocumentId = d.SourceDocumentId
WHERE d.DocumentTypeCode = 'PRODUCTION-OUTPUT'
  AND d.SourceDocumentId IS NOT NULL;");

        // The foreign key is added only after the backfill, so the constraint is checked against
        // rows already pointing at their runs. Cascade means deleting a run also deletes its
        // documents.
        migrationBuilder.AddForeignKey(
            name: "FK_Documents_ProductionRuns_ProductionRunId",
            table: "Documents",
            column: "ProductionRunId",
            principalTable: "ProductionRuns",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The constraint goes first because the column and its index cannot be dropped while the
        // key still references them.
        migrationBuilder.DropForeignKey(
            name: "FK_Documents_ProductionRuns_ProductionRunId",
            table: "Documents");

        migrationBuilder.DropIndex(
            name: "IX_Documents_ProductionRunId",
            table: "Documents");

        // This discards the backfilled links; running Up again rebuilds them from
        // SourceDocumentId.
        migrationBuilder.DropColumn(
            name: "ProductionRunId",
            table: "Documents");
    }
}
