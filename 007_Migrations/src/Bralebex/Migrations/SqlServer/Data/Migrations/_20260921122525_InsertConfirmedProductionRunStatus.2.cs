/*
 * Adds a "Confirmed" row to the production_run_statuses table when the migration is applied and
 * removes it on rollback, with the attributes binding it to AppDbContext under its timestamped
 * migration id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Bralebex.Core.Database;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260921122525_InsertConfirmedProductionRunStatus")]
    public partial class _20260921122525_InsertConfirmedProductionRunStatus : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only is_active and name are supplied, so the row's other columns, including any key,
            // take whatever values the database assigns.
            migrationBuilder.InsertData(
                table: "production_run_statuses",
                columns: new[] { "is_active", "name" },
                values: new object[] { true, "Confirmed" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback matches on name rather than a key, so every row named "Confirmed" is
            // deleted, including any added outside this migration.
            migrationBuilder.DeleteData(
                table: "production_run_statuses",
                keyColumn: "name",
                keyValue: "Confirmed");
        }
    }
}
