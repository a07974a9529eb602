/*
 * Reverses a product's egg-size column through EF Core: Up runs a SqlKata hook, then drops the
 * foreign key, index and EggSizeId column from Products. Down re-adds the column, runs a second
 * hook, then rebuilds the index and foreign key. In both directions each hook runs while EggSizeId
 * exists.
 */
using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.EFCore.Extensions;
using Bralebex.Persistence.EFCore.MigrationHooks;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;


namespace Migrations.SqlServer.Data.Migrations
{
#nullable disable

    [DbContext(typeof(AppDbContext))]
    [Migration("20260603160103_RemoveEggSizeIdFromProduct")]
    public partial class RemoveEggSizeIdFromProduct : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Runs before the drops, while EggSizeId and its values are still in the table.
            migrationBuilder.RunSqlKataHook<ConvertEggSizeIdToMappingsHook>();

            // The foreign key and index go first because SQL Server will not drop a column that
            // they depend on.
            migrationBuilder.DropForeignKey(
                name: "FK_Products_EggSizes_EggSizeId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_EggSizeId",
                table: "Products");

            migrationBuilder.DropColumn(
                name: "EggSizeId",
                table: "Products");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null and the column can be added without a default.
            migrationBuilder.AddColumn<Guid>(
                name: "EggSizeId",
                table: "Products",
                type: "uniqueidentifier",
                nullable: true);

            // Runs after the column is added and before the foreign key exists, so values it
            // writes are in place when the constraint is created.
            migrationBuilder.RunSqlKataHook<RestoreEggSizeIdFromMappingsHook>();

            migrationBuilder.CreateIndex(
                name: "IX_Products_EggSizeId",
                table: "Products",
                column: "EggSizeId");

            migrationBuilder.AddForeignKey(
                name: "FK_Products_EggSizes_EggSizeId",
                table: "Products",
                column: "EggSizeId",
                principalTable: "EggSizes",
                principalColumn: "Id");
        }
    }
}
