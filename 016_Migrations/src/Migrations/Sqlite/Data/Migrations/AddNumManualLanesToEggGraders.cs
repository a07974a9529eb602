/*
 * EF Core migration for SQLite: Up adds a required integer NumManualLanes column to EggGraders,
 * and Down drops it, so the two must stay mirror images.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084533_AddNumManualLanesToEggGraders")]
    public partial class AddNumManualLanesToEggGraders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value; defaultValue 0 fills
            // every current EggGraders row.
            migrationBuilder.AddColumn<int>(
                name: "NumManualLanes",
                table: "EggGraders",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up; any lane counts stored in the column are lost on rollback.
            migrationBuilder.DropColumn(
                name: "NumManualLanes",
                table: "EggGraders");
        }
    }
}
