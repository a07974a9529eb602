/*
 * Links documents to production runs: Up adds an optional run reference with its indexes and
 * foreign key, and Down removes them in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Bralebex.Persistence.EFCore.DbContexts;

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260903095058_AddProductionRunIdToDocument")]
    public partial class AddProductionRunIdToDocument : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows receive NULL and need no backfill; SQLite stores the Guid
            // as TEXT.
            migrationBuilder.AddColumn<Guid>(
                    name: "ProductionRunId",
                    table: "Documents",
                    type: "TEXT",
                    nullable: true);

            // Allows at most one active document per type and run: two non-deleted rows sharing
            // DocumentTypeId and ProductionRunId are rejected, while soft-deleted rows and rows
            // without a run are ignored.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_ProductionRun",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND ProductionRunId IS NOT NULL",
                unique: true);


            // Covers every row, unlike the filtered index above.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductionRunId",
                table: "Documents",
                column: "ProductionRunId");

            // NoAction means deleting a run does not cascade to or null its documents.
            migrationBuilder.AddForeignKey(
                name: "FK_Documents_ProductionRuns_ProductionRunId",
                table: "Documents",
                column: "ProductionRunId",
                principalTable: "ProductionRuns",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint and indexes depend on the column, so they are dropped first.
            migrationBuilder.DropForeignKey(
                name: "FK_Documents_ProductionRuns_ProductionRunId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Type_ProductionRun",
                table: "Documents");
            
            migrationBuilder.DropIndex(
                name: "IX_Documents_ProductionRunId",
                table: "Documents");

            migrationBuilder.DropColumn(
                name: "ProductionRunId",
                table: "Documents");
        }
    }
}
