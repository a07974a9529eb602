/*
 * Adds an index on the Products table's Reference column that covers only rows whose IsDeleted is
 * 0, and drops it again on rollback.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260630163951_AddProductReferenceSoftDeleteIndexes")]
    public partial class AddProductReferenceSoftDeleteIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The filter is raw SQL, so only non-deleted rows are indexed; with no unique flag
            // set, it speeds up lookups but does not enforce distinct references.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_Reference",
                table: "Products",
                column: "Reference",
                filter: "IsDeleted = 0");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback finds the index by name, so this name must match the one used in Up.
            migrationBuilder.DropIndex(
                name: "IX_Products_Active_Reference",
                table: "Products");
        }
    }
}
