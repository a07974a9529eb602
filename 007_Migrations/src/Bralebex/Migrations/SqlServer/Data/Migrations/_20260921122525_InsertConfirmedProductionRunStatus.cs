/*
 * Seeds one production run status with code "confirmed" into ProductionRunStatuses when the
 * migration is applied, and removes it on rollback. Up and Down use the same fixed Guid, so
 * reverting deletes exactly the row this migration added.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260921122525_InsertConfirmedProductionRunStatus")]
    public partial class _20260921122525_InsertConfirmedProductionRunStatus : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column names, SQL Server types and values line up by position. Both timestamps are
            // DateTime's minimum value (year 1, unspecified kind), and both user ids are null.
            migrationBuilder.InsertData(
                table: "ProductionRunStatuses",
                columns: new[] { "Id", "Code", "Color", "CreatedAt", "CreatedByUserId", "IsActive", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                columnTypes: new[] { "uniqueidentifier", "nvarchar(max)", "nvarchar(max)", "datetime2", "uniqueidentifier", "bit", "bit", "nvarchar(max)", "datetime2", "uniqueidentifier" },
                values: new object[] { new System.Guid("52670F57-9DDA-40F6-8696-59FF829AD3B5"), "confirmed", "#1976D2", new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified), null, true, false, "Confirmado", new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified), null }
            );
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The row is matched on Id alone, so later edits to its other columns don't prevent
            // its removal.
            migrationBuilder.DeleteData(
                table: "ProductionRunStatuses",
                keyColumn: "Id",
                keyColumnType: "uniqueidentifier",
                keyValue: new System.Guid("52670F57-9DDA-40F6-8696-59FF829AD3B5")
            );
        }
    }
}
