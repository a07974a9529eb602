/*
 * Entity Framework Core migration that renames the EggGraders table's NumLanes column to
 * NumEggGraderLanes on Up, and renames it back on Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084408_RenameNumLanesToNumEggGraderLanesInEggGraders")]
    public partial class RenameNumLanesToNumEggGraderLanesInEggGraders : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Arguments are positional: current column name, table, then new name.
            migrationBuilder.RenameColumn("NumLanes", "EggGraders", "NumEggGraderLanes");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirrors Up with the names swapped, so rolling back restores the original column
            // name.
            migrationBuilder.RenameColumn("NumEggGraderLanes", "EggGraders", "NumLanes");
        }
    }
}
