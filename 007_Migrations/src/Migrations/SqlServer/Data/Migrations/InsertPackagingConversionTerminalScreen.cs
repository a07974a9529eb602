/*
 * Seeds one inactive terminal screen with code packagingConversion into TerminalScreens on upgrade
 * and deletes that same row by its fixed Guid on downgrade, so Up and Down must keep identical Id
 * values.
 */
#pragma warning disable CA1861
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260608154649_InsertPackagingConversionTerminalScreen")]
    public partial class InsertPackagingConversionTerminalScreen : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The row has IsActive false and no creating or updating user; both timestamps are
            // DateTime.MinValue, which datetime2 can hold but a datetime column could not.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Name", "Code", "IsActive", "CreatedByUserId", "UpdatedByUserId", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "uniqueidentifier", "nvarchar(max)", "nvarchar(max)", "bit", "uniqueidentifier", "uniqueidentifier", "datetime2", "datetime2", "bit" },
                values: new object[,]
                {
                    { new Guid("d2cacbad-4df7-4941-a1b9-3b51241f153d"), "Conversão de Embalagem", "packagingConversion", false, null, null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), false }
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Matches only on the Guid key, so a row sharing this Code under another Id stays in
            // place.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyColumnType: "uniqueidentifier",
                keyValues: new object[] { new Guid("d2cacbad-4df7-4941-a1b9-3b51241f153d") });
        }
    }
}
