namespace Migrations.SqlServer.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    [DbContext(typeof(Bralebex.Persistence.EFCore.DbContexts.AppDbContext))]
    [Migration("20260630164010_AddProductReferenceSoftDeleteIndexes")]
    public partial class AddProductReferenceSoftDeleteIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Filtered index: only products with IsDeleted = 0 are in it.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_Reference",
                table: "Products",
                column: "Reference",
                filter: "IsDeleted = 0");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Products_Active_Reference",
                table: "Products");
        }
    }
}
