/*
 * Adds an optional link from each row in Documents to a row in ProductionRuns, backed by a
 * filtered unique index and a plain lookup index. Down undoes these steps in reverse order.
 */
using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260903095118_AddProductionRunIdToDocument")]
    public partial class AddProductionRunIdToDocument : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing document rows get NULL and need no backfilled
            // value.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionRunId",
                table: "Documents",
                type: "uniqueidentifier",
                nullable: true);

            // Allows at most one live document per type and run. Rows with IsDeleted not 0, or
            // with no run, fall outside the filter, so two deleted documents of the same type and
            // run may coexist.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_ProductionRun",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "ProductionRunId" },
                unique: true,
                filter: "IsDeleted = 0 AND ProductionRunId IS NOT NULL");

            // The composite index leads with DocumentTypeId and covers only filtered rows, so
            // lookups by run alone need this index.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductionRunId",
                table: "Documents",
                column: "ProductionRunId");

            // Existing rows hold NULL here, so adding the key cannot fail on old data.
            migrationBuilder.AddForeignKey(
                name: "FK_Documents_ProductionRuns_ProductionRunId",
                table: "Documents",
                column: "ProductionRunId",
                principalTable: "ProductionRuns",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key and indexes are dropped first because they depend on the column.
            migrationBuilder.DropForeignKey(
                name: "FK_Documents_ProductionRuns_ProductionRunId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Type_ProductionRun",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_ProductionRunId",
                table: "Documents");

            // Any stored run links are lost; running Up again restores the column empty.
            migrationBuilder.DropColumn(
                name: "ProductionRunId",
                table: "Documents");
        }
    }
}
