/*
 * EF Core schema migration that adds a required boolean column to the BOMs table in Up and removes
 * it in Down, so applying then reverting leaves the table as before.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260512102100_AddJalmeRelUseAltPackingCenterCodeToBOM")]
public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing rows need a value because the column is non-nullable, so every existing row
        // gets false.
        migrationBuilder.AddColumn<bool>(
            name: "JalmeRelUseAltPackingCenterCode",
            table: "BOMs",
            type: "bit",
            nullable: false,
            defaultValue: false);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards any values stored in it.
        migrationBuilder.DropColumn(
            name: "JalmeRelUseAltPackingCenterCode",
            table: "BOMs");
    }
}
