#nullable disable

using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable SA1601

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260512102039_AddJalmeRelUseAltPackingCenterCodeToBOM")]
public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing rows get false because the column is NOT NULL.
        migrationBuilder.AddColumn<bool>(
            name: "JalmeRelUseAltPackingCenterCode",
            table: "BOMs",
            type: "INTEGER",
            nullable: false,
            defaultValue: false);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "JalmeRelUseAltPackingCenterCode",
            table: "BOMs");
    }
}
