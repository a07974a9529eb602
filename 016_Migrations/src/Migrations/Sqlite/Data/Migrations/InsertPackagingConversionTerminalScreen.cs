/*
 * SQLite EF Core migration that seeds one TerminalScreens row in Up and deletes it again in Down.
 * Both methods use the same Guid, so Down reverses only the row Up added and leaves other screens
 * alone. The seeded screen starts inactive and not deleted, with no creating or updating user.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Bralebex.Persistence.EFCore.DbContexts.AppDbContext))]
    [Migration("20260608154624_InsertPackagingConversionTerminalScreen")]
    public partial class InsertPackagingConversionTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column and type arrays match each value row by position. In SQLite, bools are
            // stored as INTEGER and Guids and dates as TEXT. Both timestamps are
            // DateTime.MinValue.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Name", "Code", "IsActive", "CreatedByUserId", "UpdatedByUserId", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "INTEGER", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    {
                        new Guid("D2CACBAD-4DF7-4941-A1B9-3B51241F153D"),
                        "Conversão de Embalagem",
                        "packagingConversion",
                        false,
                        (Guid?)null,
                        (Guid?)null,
                        new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                        new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                        false
                    }
                }
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key Guid must stay identical to the one inserted in Up.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyColumnType: "TEXT",
                keyValue: new Guid("D2CACBAD-4DF7-4941-A1B9-3B51241F153D")
            );
        }
    }
}
