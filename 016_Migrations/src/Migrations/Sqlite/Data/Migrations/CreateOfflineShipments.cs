/*
 * Undoes the offline shipment schema by dropping its three tables in Down: allocations first, then
 * lines, then shipments.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class CreateOfflineShipments : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The drop order goes from the most nested table outward, so a foreign key from a
            // child to its parent table could not block any drop.
            migrationBuilder.DropTable(
                name: "OfflineShipmentLineAllocations");

            migrationBuilder.DropTable(
                name: "OfflineShipmentLines");

            migrationBuilder.DropTable(
                name: "OfflineShipments");
        }
    }
}
