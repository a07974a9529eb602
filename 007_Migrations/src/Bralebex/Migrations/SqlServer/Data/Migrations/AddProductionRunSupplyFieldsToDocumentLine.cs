/*
 * EF Core migration that adds three non-null quantity columns and an optional link to
 * ProductionRunSupplies to DocumentLines, with a filtered index and a foreign key on that link.
 * Down undoes these steps in reverse, removing the key and index before the columns they depend
 * on.
 */
#nullable disable
using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260903100330_AddProductionRunSupplyFieldsToDocumentLine")]
    public partial class AddProductionRunSupplyFieldsToDocumentLine : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-null, so existing rows are filled with 0. NUMERIC(18,6) keeps 12
            // digits before the point and 6 after, as in 123456789012.123456.
            migrationBuilder.AddColumn<decimal>(
                name: "AcceptedQuantity",
                table: "DocumentLines",
                type: "NUMERIC(18,6)",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "GraderQuantity",
                table: "DocumentLines",
                type: "NUMERIC(18,6)",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // Nullable, so existing lines and new lines without a supply need no value here.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionRunSupplyId",
                table: "DocumentLines",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "RegisteredQuantity",
                table: "DocumentLines",
                type: "NUMERIC(18,6)",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // Only rows with IsDeleted = 0 and a supply are indexed, which keeps the index small.
            // Because the supply column comes first, lookups by supply alone can use it, and the
            // filter needs an IsDeleted column on this table.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_ProductionRunSupply_Document",
                table: "DocumentLines",
                columns: new[] { "ProductionRunSupplyId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductionRunSupplyId IS NOT NULL");

            // With no onDelete given, the action is NoAction. Deleting a supply row fails while
            // any line still points to it.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_ProductionRunSupplies_ProductionRunSupplyId",
                table: "DocumentLines",
                column: "ProductionRunSupplyId",
                principalTable: "ProductionRunSupplies",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key and index go first because SQL Server will not drop a column that a
            // constraint or index still uses.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_ProductionRunSupplies_ProductionRunSupplyId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_ProductionRunSupply_Document",
                table: "DocumentLines");

            // Dropping the column discards its stored values. Running Up again brings it back as
            // 0.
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
