/*
 * Seeds the ProductionRunSupplyStatuses table with a FINISHED status row when the migration is
 * applied, and removes it on rollback, so the two methods mirror each other.
 */
#nullable disable

using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260903104028_InsertFinishedProductionRunSupplyStatus")]
    public partial class InsertFinishedProductionRunSupplyStatus : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The values line up with the columns by position: Id 3, Key "FINISHED", Name
            // "Finalizado".
            migrationBuilder.InsertData(
                table: "ProductionRunSupplyStatuses",
                columns: new[] { "Id", "Key", "Name" },
                values: new object[] { 3, "FINISHED", "Finalizado" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The row is matched only on Id 3, so whatever row holds that Id is deleted, whatever
            // its Key or Name.
            migrationBuilder.DeleteData(
                table: "ProductionRunSupplyStatuses",
                keyColumn: "Id",
                keyValue: 3);
        }
    }
}
