/*
 * Adds two columns to DocumentLineAllocations: a required mass value and an optional link from one
 * allocation row to another row in the same table. Up adds the columns before the index and
 * foreign key that depend on them. Down removes those dependents before dropping the columns.
 */
using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260903100541_AddOriginAndMassFieldsToDocumentLineAllocation")]
    /// <inheritdoc />
    public partial class AddOriginAndMassFieldsToDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows are filled with 0. NUMERIC(18,6) keeps
            // six decimal places and twelve integer digits, for example 123456789012.123456.
            migrationBuilder.AddColumn<decimal>(
                name: "MeasuredMassKg",
                table: "DocumentLineAllocations",
                type: "NUMERIC(18,6)",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // This column is nullable, so existing rows and rows without an origin allocation hold
            // NULL.
            migrationBuilder.AddColumn<Guid>(
                name: "OriginDocumentLineAllocationId",
                table: "DocumentLineAllocations",
                type: "uniqueidentifier",
                nullable: true);

            // The filter keeps only rows where IsDeleted is 0 and an origin is set, so NULL-origin
            // rows add no index entries. Both filtered columns must already exist.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_OriginAllocation_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "OriginDocumentLineAllocationId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginDocumentLineAllocationId IS NOT NULL");

            // This foreign key makes the table reference itself. No onDelete is given, so a row
            // cannot be deleted while other rows still name it as their origin.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_DocumentLineAllocations_OriginDocumentLineAllocationId",
                table: "DocumentLineAllocations",
                column: "OriginDocumentLineAllocationId",
                principalTable: "DocumentLineAllocations",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first because it depends on the
            // OriginDocumentLineAllocationId column.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLineAllocations_DocumentLineAllocations_OriginDocumentLineAllocationId",
                table: "DocumentLineAllocations");

            // The index is also dropped before the columns, because its key and filter use them.
            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_OriginAllocation_Document",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "MeasuredMassKg",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "OriginDocumentLineAllocationId",
                table: "DocumentLineAllocations");
        }
    }
}
