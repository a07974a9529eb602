#pragma warning disable CS8981
#pragma warning disable CS9113
#pragma warning restore CS9113
#pragma warning restore CS8981
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::Microsoft.EntityFrameworkCore.Infrastructure;
using global::Microsoft.EntityFrameworkCore.Migrations;
using global::Bralebex.Persistence.EFCore.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260612161754_InsertQuickMovementTerminalScreen")]
    public partial class InsertQuickMovementTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Name", "Code", "IsActive", "CreatedByUserId", "UpdatedByUserId", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "uniqueidentifier", "nvarchar(max)", "nvarchar(max)", "bit", "uniqueidentifier", "uniqueidentifier", "datetime2", "datetime2", "bit" },
                values: new object[,]
                {
                    { new Guid("B518279A-0AF1-4A69-B75B-843F325C152A"), "Movimento Rápido", "quickMovement", false, null, null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), false }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyColumnType: "uniqueidentifier",
                keyValue: new Guid("B518279A-0AF1-4A69-B75B-843F325C152A"));
        }
    }
}
