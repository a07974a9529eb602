/*
 * Adds one nullable TEXT column to each of two SQLite tables when applied, and Down drops the same
 * two columns so the steps mirror each other.
 */
namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    using Bralebex.Persistence.EFCore.DbContexts;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    [DbContext(typeof(AppDbContext))]
    [Migration("20260908090417_AddScopeToProductionRunBatches")]
    public partial class AddScopeToProductionRunBatches : Migration
    {
        /// <summary>
        /// Both columns are nullable, so existing rows receive null and need no default or
        /// backfill.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "ScopeZonesStr",
                table: "ProductionRunSupplyBatches",
                type: "TEXT",
                nullable: true);

            // This column goes on a different table from the one above.
            migrationBuilder.AddColumn<string>(
                name: "ScopeLanesStr",
                table: "ProductionRunProductBatches",
                type: "TEXT",
                nullable: true);
        }

        /// <summary>
        /// Reverses Up; any values stored in either column are lost when it is dropped.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ScopeZonesStr",
                table: "ProductionRunSupplyBatches");

            migrationBuilder.DropColumn(
                name: "ScopeLanesStr",
                table: "ProductionRunProductBatches");
        }
    }
}
