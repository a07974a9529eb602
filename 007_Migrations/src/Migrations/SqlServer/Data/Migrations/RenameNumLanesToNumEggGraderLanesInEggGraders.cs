/*
 * Renames the NumLanes column of the EggGraders table to NumEggGraderLanes when the migration is
 * applied, and renames it back when the migration is reverted.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084423_RenameNumLanesToNumEggGraderLanesInEggGraders")]
    public partial class RenameNumLanesToNumEggGraderLanesInEggGraders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // RenameColumn keeps the column's existing values, unlike dropping the column and
            // adding a new one.
            migrationBuilder.RenameColumn(
                name: "NumLanes",
                table: "EggGraders",
                newName: "NumEggGraderLanes");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This must stay the exact inverse of Up, so reverting restores the original column
            // name.
            migrationBuilder.RenameColumn(
                name: "NumEggGraderLanes",
                table: "EggGraders",
                newName: "NumLanes");
        }
    }
}
