using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreateOfflineShipments : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drop order matters: allocations depend on lines and lines on shipments, so dropping
            // a parent first fails its foreign key constraints.
            migrationBuilder.DropTable(
                name: "OfflineShipmentLineAllocations");

            migrationBuilder.DropTable(
                name: "OfflineShipmentLines");

            migrationBuilder.DropTable(
                name: "OfflineShipments");
        }
    }
}
