/*
 * EF Core migration that adds a required integer NumManualLanes column to the EggGraders table on
 * Up and removes it again on Down.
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
    [Migration("20260422084547_AddNumManualLanesToEggGraders")]
    public partial class AddNumManualLanesToEggGraders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, rows already in the table get the default of 0;
            // SQL Server rejects adding a NOT NULL column to a populated table without one.
            migrationBuilder.AddColumn<int>(
                name: "NumManualLanes",
                table: "EggGraders",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so rolling back and reapplying
            // leaves every row at 0.
            migrationBuilder.DropColumn(
                name: "NumManualLanes",
                table: "EggGraders");
        }
    }
}
