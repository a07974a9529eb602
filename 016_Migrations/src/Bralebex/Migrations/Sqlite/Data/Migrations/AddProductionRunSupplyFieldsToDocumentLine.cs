/*
 * An EF Core migration for SQLite that adds three zero-defaulted decimal quantity columns and an
 * optional ProductionRunSupplyId link to DocumentLines. It also adds a filtered index over that
 * link and a foreign key to ProductionRunSupplies. Down removes the same objects in reverse
 * dependency order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260903100304_AddProductionRunSupplyFieldsToDocumentLine")]
    public partial class AddProductionRunSupplyFieldsToDocumentLine : Migration
    {
        /// <summary>
        /// Adds the columns first, because the index and the foreign key below refer to
        /// ProductionRunSupplyId.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is not nullable, so the 0m default is what existing rows receive. Scale 6
            // keeps six fractional digits, leaving 12 of the 18 digits for the integer part.
            migrationBuilder.AddColumn<decimal>(
                name: "AcceptedQuantity",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "GraderQuantity",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // Nullable Guid stored as TEXT, so existing lines start with no supply link.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionRunSupplyId",
                table: "DocumentLines",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "RegisteredQuantity",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // The filter leaves out soft-deleted rows (IsDeleted = 1) and unlinked rows, which
            // means the table must already have an IsDeleted column.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_ProductionRunSupply_Document",
                table: "DocumentLines",
                columns: new[] { "ProductionRunSupplyId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductionRunSupplyId IS NOT NULL");

            // NoAction means deleting a supply does not cascade to its document lines.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_ProductionRunSupplies_ProductionRunSupplyId",
                table: "DocumentLines",
                column: "ProductionRunSupplyId",
                principalTable: "ProductionRunSupplies",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops the foreign key and the index before the columns, because both depend on
            // ProductionRunSupplyId.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_ProductionRunSupplies_ProductionRunSupplyId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_ProductionRunSupply_Document",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "AcceptedQuantity",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "GraderQuantity",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "ProductionRunSupplyId",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "RegisteredQuantity",
                table: "DocumentLines");
        }
    }
}
