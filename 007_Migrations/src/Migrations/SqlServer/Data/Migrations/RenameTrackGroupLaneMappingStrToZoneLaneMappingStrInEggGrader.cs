/*
 * Renames the EggGraders column TrackGroupLaneMappingStr to ZoneLaneMappingStr when applied, and
 * renames it back when reverted.
 */
#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260602153012_RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader")]
public partial class RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader : Migration {
  protected override void Up(MigrationBuilder migrationBuilder) {
    // A rename rather than drop-and-add keeps the column's existing values.
    migrationBuilder.RenameColumn(
      name: "TrackGroupLaneMappingStr",
      table: "EggGraders",
      newName: "ZoneLaneMappingStr");
  }

  protected override void Down(MigrationBuilder migrationBuilder) {
    // Mirrors Up with the two names swapped, so rolling back restores the old column name.
    migrationBuilder.RenameColumn(
      name: "ZoneLaneMappingStr",
      table: "EggGraders",
      newName: "TrackGroupLaneMappingStr");
  }
}
