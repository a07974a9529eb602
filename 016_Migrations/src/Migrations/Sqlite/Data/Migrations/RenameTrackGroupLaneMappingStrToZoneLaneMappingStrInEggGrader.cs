/*
 * EF Core migration for the SQLite database that renames the EggGraders column
 * TrackGroupLaneMappingStr to ZoneLaneMappingStr, with Down reversing the rename so the change can
 * be rolled back.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260602152946_RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader")]
    public partial class RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming instead of dropping and re-adding the column keeps the stored mapping
            // strings.
            migrationBuilder.RenameColumn(
                name: "TrackGroupLaneMappingStr",
                table: "EggGraders",
                newName: "ZoneLaneMappingStr");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // These names must be exactly Up's names swapped, or a rollback leaves the column
            // under the wrong name.
            migrationBuilder.RenameColumn(
                name: "ZoneLaneMappingStr",
                table: "EggGraders",
                newName: "TrackGroupLaneMappingStr");
        }
    }
}
