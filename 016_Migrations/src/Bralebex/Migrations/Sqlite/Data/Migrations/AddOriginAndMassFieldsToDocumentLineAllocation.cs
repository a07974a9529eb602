/*
 * Extends allocation rows with a non-null measured mass and an optional link to another row of the
 * same table, and indexes that link. Up adds the columns before the index and foreign key that
 * depend on them. Down drops the key and index before the columns, reversing that order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Bralebex.Persistence.EFCore.DbContexts.AppDbContext))]
    [Migration("20260903100522_AddOriginAndMassFieldsToDocumentLineAllocation")]
    public partial class AddOriginAndMassFieldsToDocumentLineAllocation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows that already exist get 0 because the column cannot be null. Precision 18 with
            // scale 6 leaves 12 integer digits, as in 123456789012.123456.
            migrationBuilder.AddColumn<decimal>(
                name: "MeasuredMassKg",
                table: "DocumentLineAllocations",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // The Guid is stored as TEXT, and null means the row has no origin allocation.
            migrationBuilder.AddColumn<Guid>(
                name: "OriginDocumentLineAllocationId",
                table: "DocumentLineAllocations",
                type: "TEXT",
                nullable: true);

            // This non-unique index covers only rows whose IsDeleted is 0 and whose origin is set,
            // so rows without an origin are left out.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_OriginAllocation_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "OriginDocumentLineAllocationId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginDocumentLineAllocationId IS NOT NULL");

            // The key points the origin column back at Id in the same table.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_DocumentLineAllocations_OriginDocumentLineAllocationId",
                table: "DocumentLineAllocations",
                column: "OriginDocumentLineAllocationId",
                principalTable: "DocumentLineAllocations",
                principalColumn: "Id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key goes first because it depends on the origin column dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLineAllocations_DocumentLineAllocations_OriginDocumentLineAllocationId",
                table: "DocumentLineAllocations");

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
