/*
 * Adds one screen row to the TerminalScreens table when the migration is applied and removes it on
 * rollback; both directions use the same fixed Guid, so Down deletes exactly the row Up inserted.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260612161732_InsertQuickMovementTerminalScreen")]
public partial class InsertQuickMovementTerminalScreen : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The row starts inactive with no creating or updating user, and both timestamps are
        // DateTime.MinValue (year 1) rather than the current time.
        migrationBuilder.InsertData(
            table: "TerminalScreens",
            columns: ["Id", "Name", "Code", "IsActive", "CreatedByUserId", "UpdatedByUserId", "CreatedAt", "UpdatedAt", "IsDeleted"],
            columnTypes: ["TEXT", "TEXT", "TEXT", "INTEGER", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER"],
            values: new object[,]
            {
                { new Guid("b518279a-0af1-4a69-b75b-843f325c152a"), "Movimento Rápido", "quickMovement", false, null, null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), false }
            }
        );
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Matches on Id alone, so the Guid here must stay identical to the one in Up or rollback
        // leaves the row behind.
        migrationBuilder.DeleteData(
            table: "TerminalScreens",
            keyColumn: "Id",
            keyColumnType: "TEXT",
            keyValue: new Guid("b518279a-0af1-4a69-b75b-843f325c152a")
        );
    }
}
