using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260512122637_AddIsJalmeRelPackagingPrintActiveToTerminals")]
    public partial class AddIsJalmeRelPackagingPrintActiveToTerminals : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing terminals get false because the column is NOT NULL.
            migrationBuilder.AddColumn<bool>(
                name: "IsJalmeRelPackagingPrintActive",
                table: "Terminals",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "IsJalmeRelPackagingPrintActive",
                table: "Terminals");
        }
    }
}
