/*
 * Renames the product–handling-unit-type mapping table from its singular name to a plural one, and
 * renames its primary key, three foreign keys and six indexes to match, keeping rows and columns
 * as they are. Up drops the keys, renames the table, renames the indexes against the new table
 * name, then re-creates the keys under new names. Down runs the same steps with the names swapped,
 * so applying Up then Down restores the singular names.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260908090042_RenameProductHandlingUnitTypeMappingTable")]
    /// <inheritdoc />
    public partial class RenameProductHandlingUnitTypeMappingTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Key constraints are dropped and later re-added rather than renamed, so each
            // constraint gets a name built from the new table name, and its old name is freed
            // first.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductHandlingUnitTypeMapping_HandlingUnitTypes_HandlingUnitTypeId",
                table: "ProductHandlingUnitTypeMapping");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductHandlingUnitTypeMapping_Products_ProductId",
                table: "ProductHandlingUnitTypeMapping");

            // Across all three drops, every foreign key on the old table is removed before the
            // primary key drop below.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductHandlingUnitTypeMapping_UOM_UOMId",
                table: "ProductHandlingUnitTypeMapping");

            // From here until the primary key is re-added, the table has no primary key and no
            // foreign keys. Nothing then enforces unique Id values or valid references to
            // products, handling unit types or UOM.
            migrationBuilder.DropPrimaryKey(
                name: "PK_ProductHandlingUnitTypeMapping",
                table: "ProductHandlingUnitTypeMapping");

            // Only the table name changes here; the data stays in place. Every later step in Up
            // must refer to the new plural name.
            migrationBuilder.RenameTable(
                name: "ProductHandlingUnitTypeMapping",
                newName: "ProductHandlingUnitTypeMappings");

            // The indexes are renamed after the table rename, so the table argument must be the
            // plural name; the old singular name would no longer resolve. The index columns and
            // definitions stay the same.
            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMapping_UpdatedAt",
                table: "ProductHandlingUnitTypeMappings",
                newName: "IX_ProductHandlingUnitTypeMappings_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMapping_UOMId",
                table: "ProductHandlingUnitTypeMappings",
                newName: "IX_ProductHandlingUnitTypeMappings_UOMId");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMapping_IsDeleted",
                table: "ProductHandlingUnitTypeMappings",
                newName: "IX_ProductHandlingUnitTypeMappings_IsDeleted");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMapping_CreatedAt",
                table: "ProductHandlingUnitTypeMappings",
                newName: "IX_ProductHandlingUnitTypeMappings_CreatedAt");

            // Composite index on Active and UpdatedAt; only its name changes, and its columns stay
            // the same.
            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMapping_Active_UpdatedAt",
                table: "ProductHandlingUnitTypeMappings",
                newName: "IX_ProductHandlingUnitTypeMappings_Active_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMapping_Active_CreatedAt",
                table: "ProductHandlingUnitTypeMappings",
                newName: "IX_ProductHandlingUnitTypeMappings_Active_CreatedAt");

            // The primary key goes back on the same Id column. It can be rebuilt because the Id
            // values were already unique under the dropped key.
            migrationBuilder.AddPrimaryKey(
                name: "PK_ProductHandlingUnitTypeMappings",
                table: "ProductHandlingUnitTypeMappings",
                column: "Id");

            // No onDelete argument is given, so the builder's default referential action applies;
            // the dropped key's own delete behaviour is not carried over.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductHandlingUnitTypeMappings_HandlingUnitTypes_HandlingUnitTypeId",
                table: "ProductHandlingUnitTypeMappings",
                column: "HandlingUnitTypeId",
                principalTable: "HandlingUnitTypes",
                principalColumn: "Id");

            // Re-links ProductId to Products.Id under the plural-table constraint name. It fails
            // if any row gained a ProductId with no matching product while the key was gone.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductHandlingUnitTypeMappings_Products_ProductId",
                table: "ProductHandlingUnitTypeMappings",
                column: "ProductId",
                principalTable: "Products",
                principalColumn: "Id");

            // Re-links UOMId to UOM.Id, the last of the three foreign keys dropped at the start of
            // Up.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductHandlingUnitTypeMappings_UOM_UOMId",
                table: "ProductHandlingUnitTypeMappings",
                column: "UOMId",
                principalTable: "UOM",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up step for step. It drops the plural-named constraints because Up
            // created them under those names.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductHandlingUnitTypeMappings_HandlingUnitTypes_HandlingUnitTypeId",
                table: "ProductHandlingUnitTypeMappings");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductHandlingUnitTypeMappings_Products_ProductId",
                table: "ProductHandlingUnitTypeMappings");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductHandlingUnitTypeMappings_UOM_UOMId",
                table: "ProductHandlingUnitTypeMappings");

            migrationBuilder.DropPrimaryKey(
                name: "PK_ProductHandlingUnitTypeMappings",
                table: "ProductHandlingUnitTypeMappings");

            // This returns the table to its singular name. The index renames that follow must
            // refer to this restored name.
            migrationBuilder.RenameTable(
                name: "ProductHandlingUnitTypeMappings",
                newName: "ProductHandlingUnitTypeMapping");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMappings_UpdatedAt",
                table: "ProductHandlingUnitTypeMapping",
                newName: "IX_ProductHandlingUnitTypeMapping_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMappings_UOMId",
                table: "ProductHandlingUnitTypeMapping",
                newName: "IX_ProductHandlingUnitTypeMapping_UOMId");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMappings_IsDeleted",
                table: "ProductHandlingUnitTypeMapping",
                newName: "IX_ProductHandlingUnitTypeMapping_IsDeleted");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMappings_CreatedAt",
                table: "ProductHandlingUnitTypeMapping",
                newName: "IX_ProductHandlingUnitTypeMapping_CreatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMappings_Active_UpdatedAt",
                table: "ProductHandlingUnitTypeMapping",
                newName: "IX_ProductHandlingUnitTypeMapping_Active_UpdatedAt");

            // This restores the last of the six singular index names from the same set Up renamed.
            migrationBuilder.RenameIndex(
                name: "IX_ProductHandlingUnitTypeMappings_Active_CreatedAt",
                table: "ProductHandlingUnitTypeMapping",
                newName: "IX_ProductHandlingUnitTypeMapping_Active_CreatedAt");

            // The primary key goes back under the singular name on the same Id column, so the
            // schema matches its state before Up ran.
            migrationBuilder.AddPrimaryKey(
                name: "PK_ProductHandlingUnitTypeMapping",
                table: "ProductHandlingUnitTypeMapping",
                column: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductHandlingUnitTypeMapping_HandlingUnitTypes_HandlingUnitTypeId",
                table: "ProductHandlingUnitTypeMapping",
                column: "HandlingUnitTypeId",
                principalTable: "HandlingUnitTypes",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductHandlingUnitTypeMapping_Products_ProductId",
                table: "ProductHandlingUnitTypeMapping",
                column: "ProductId",
                principalTable: "Products",
                principalColumn: "Id");

            // Like every AddForeignKey in this class, this passes no onDelete argument, so Up and
            // Down end with the same referential action on all three keys.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductHandlingUnitTypeMapping_UOM_UOMId",
                table: "ProductHandlingUnitTypeMapping",
                column: "UOMId",
                principalTable: "UOM",
                principalColumn: "Id");
        }
    }
}
