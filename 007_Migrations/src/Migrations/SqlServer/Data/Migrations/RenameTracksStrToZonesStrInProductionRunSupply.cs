/*
 * Renames a column of the ProductionRunSupplies table from TracksStr to ZonesStr when the
 * migration is applied, and back when it is reverted, for the model of AppDbContext.
 */
#nullable disable

using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260601120922_RenameTracksStrToZonesStrInProductionRunSupply")]
    public partial class RenameTracksStrToZonesStrInProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the column's existing values and type in place, which dropping the
            // column and adding a new one would not.
            migrationBuilder.RenameColumn(
                name: "TracksStr",
                table: "ProductionRunSupplies",
                newName: "ZonesStr"
                );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up with the two names swapped, so reverting restores the old column
            // name.
            migrationBuilder.RenameColumn(
                name: "ZonesStr",
                table: "ProductionRunSupplies",
                newName: "TracksStr"
                );
        }
    }
}
