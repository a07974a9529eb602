using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class _20260911160120_CreateBackofficeConfigurationAndSeriesDefaults : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes every stored default series row with the table; that data
            // cannot be recovered by reapplying Up.
            migrationBuilder.DropTable(
                name: "BackofficeDocumentTypeSeriesDefaults");

            // Dropped second, after the series defaults table.
            migrationBuilder.DropTable(
                name: "BackofficeConfigurations");
        }
    }
}
