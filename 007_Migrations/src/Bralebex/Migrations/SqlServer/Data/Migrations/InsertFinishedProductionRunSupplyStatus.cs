/*
 * Adds one fixed status row to ProductionRunSupplyStatuses when applied and deletes that same row
 * by its Id when rolled back, so both directions depend on the identical Guid.
 */
using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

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
            // The audit timestamps are new DateTime(1, 1, 1), the same value as DateTime.MinValue,
            // the user ids are null and IsDeleted is false, so the row carries no real creator.
            migrationBuilder.InsertData(
                table: "ProductionRunSupplyStatuses",
                columns: new[] { "Id", "Code", "Name", "Color", "CreatedAt", "CreatedByUserId", "UpdatedAt", "UpdatedByUserId", "IsDeleted" },
                columnTypes: new[] { "uniqueidentifier", "nvarchar(max)", "nvarchar(max)", "nvarchar(max)", "datetime2", "uniqueidentifier", "datetime2", "uniqueidentifier", "bit" },
                values: new object[,]
                {
                    { new Guid("4EAEA7F7-BCBF-474E-A96E-F523BFF1BFF8"), "finished", "Finalizado", "#4CAF50", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the Id is matched, so the Guid must stay equal to the one inserted in Up.
            migrationBuilder.DeleteData(
                table: "ProductionRunSupplyStatuses",
                keyColumn: "Id",
                keyColumnType: "uniqueidentifier",
                keyValue: new Guid("4EAEA7F7-BCBF-474E-A96E-F523BFF1BFF8"));
        }
    }
}
