/*
 * Adds a required IsOffline flag to Series and backfills it from the Terminals table, and Down
 * removes the column again.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260908090246_AddIsOfflineToSeries")]
    public partial class AddIsOfflineToSeries : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills existing rows so the non-nullable column can be added, and
            // the backfill below relies on the column already existing.
            migrationBuilder.AddColumn<bool>(
                name: "IsOffline",
                table: "Series",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // EXISTS sets a series to 1 once, however many of its terminals carry that type id;
            // series with no such terminal keep the false default.
            migrationBuilder.Sql(@"    UPDATE Series
    SET IsOffline = 1
    WHERE EXISTS (
        SELECT 1
        FROM Terminals
        WHERE Terminals.SeriesId = Series.Id
          AND Terminals.TerminalTypeId = '56BAD1CD-1B3E-4741-9600-1C18CA391656'
    );");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored flag; running Up again rebuilds them only
            // from the current terminal data.
            migrationBuilder.DropColumn(
                name: "IsOffline",
                table: "Series");
        }
    }
}
