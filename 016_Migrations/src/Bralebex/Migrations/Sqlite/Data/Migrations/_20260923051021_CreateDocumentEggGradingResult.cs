using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class _20260923051021_CreateDocumentEggGradingResult : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the whole table, so every stored egg grading result document is
            // lost; this cannot be reversed by reapplying the migration.
            migrationBuilder.DropTable(
                name: "DocumentEggGradingResults");
        }
    }
}
