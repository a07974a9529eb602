/*
 * Adds a required IsOffline flag to Series and sets it for every series owning a terminal of one
 * fixed type; Down removes the column again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260908090225_AddIsOfflineToSeries")]
    public partial class AddIsOfflineToSeries : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite stores the bool as INTEGER, and the false default fills existing rows with 0
            // so the NOT NULL constraint holds.
            migrationBuilder.AddColumn<bool>(
                name: "IsOffline",
                table: "Series",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // This must run after the column exists, and it stays inside the migration's
            // transaction.
            migrationBuilder.Sql(@"    UPDATE Series
    SET IsOffline = 1
    WHERE EXISTS (
        SELECT 1
        FROM Terminals
        WHERE Terminals.SeriesId = Series.Id
          AND Terminals.TerminalTypeId = '56BAD1CD-1B3E-4741-9600-1C18CA391656'
    );",
            suppressTransaction: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any flags set since; reapplying Up recomputes them from Terminals.
            migrationBuilder.DropColumn(
                name: "IsOffline",
                table: "Series");
        }
    }
}
