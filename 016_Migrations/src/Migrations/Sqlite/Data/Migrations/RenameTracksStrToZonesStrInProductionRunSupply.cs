/*
 * Renames the TracksStr column of ProductionRunSupplies to ZonesStr when applied and back when
 * reverted, tied to AppDbContext so EF Core orders it by its timestamped migration id.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260601120906_RenameTracksStrToZonesStrInProductionRunSupply")]
    public partial class RenameTracksStrToZonesStrInProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming rather than dropping and re-adding the column keeps each row's stored
            // value.
            migrationBuilder.RenameColumn(
                name: "TracksStr",
                table: "ProductionRunSupplies",
                newName: "ZonesStr");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirrors Up with the names swapped, so a rollback restores the old column name and
            // keeps its data.
            migrationBuilder.RenameColumn(
                name: "ZonesStr",
                table: "ProductionRunSupplies",
                newName: "TracksStr");
        }
    }
}
