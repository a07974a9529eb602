/*
 * Schema migration for the Terminals table under AppDbContext: Up adds a required text column
 * FreedotFolder, and Down removes it again, so applying and then reverting leaves the table as it
 * was apart from the lost column values.
 */
#nullable disable
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511131929_AddFreedotFolderToTerminals")]
    public partial class AddFreedotFolderToTerminals : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The empty-string default fills the column on existing rows, which SQLite needs in
            // order to add a NOT NULL column to a table that already holds data.
            migrationBuilder.AddColumn<string>(
                name: "FreedotFolder",
                table: "Terminals",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Reverting discards every stored FreedotFolder value, and a later Up restores only
            // empty strings.
            migrationBuilder.DropColumn(
                name: "FreedotFolder",
                table: "Terminals");
        }
    }
}
