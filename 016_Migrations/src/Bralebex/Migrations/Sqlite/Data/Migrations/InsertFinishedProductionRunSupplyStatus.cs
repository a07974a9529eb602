/*
 * Adds one seed row to the ProductionRunSupplyStatuses table when the SQLite migration is applied,
 * and removes that row by its key when the migration is rolled back.
 */
using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260903104002_InsertFinishedProductionRunSupplyStatus")]
public partial class InsertFinishedProductionRunSupplyStatus : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Writes one row with code "finished", display name "Finalizado" and a hex colour, with
        // audit timestamps at DateTime's year-1 minimum, null user ids and IsDeleted false; the
        // Guid is stored as TEXT per columnTypes.
        migrationBuilder.InsertData(
            table: "ProductionRunSupplyStatuses",
            columns: new[] { "Id", "Code", "Name", "Color", "CreatedAt", "CreatedByUserId", "UpdatedAt", "UpdatedByUserId", "IsDeleted" },
            columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
            values: new object[,]
            {
                { new Guid("4EAEA7F7-BCBF-474E-A96E-F523BFF1BFF8"), "finished", "Finalizado", "#4CAF50", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false }
            });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rolls back by matching the same Guid literal used in Up, so the two values must stay
        // identical or the seeded row will remain.
        migrationBuilder.DeleteData(
            table: "ProductionRunSupplyStatuses",
            keyColumn: "Id",
            keyColumnType: "TEXT",
            keyValue: new Guid("4EAEA7F7-BCBF-474E-A96E-F523BFF1BFF8"));
    }
}
