/*
 * Changes the filters on four partial indexes over DocumentLineAllocations. Up drops each index
 * and recreates it with the same columns but without the ProductId IS NOT NULL condition, and Down
 * does the reverse. SQLite cannot alter an index in place, so a filter change means a drop
 * followed by a create under the same name.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260911155608_FixAllocationFilteredIndexes")]
    public partial class _20260911155608_FixAllocationFilteredIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All four drops must run before any create, because each new index reuses the name of
            // the one being dropped and creating it first would fail on the existing name.
            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations");

            // Without the ProductId condition, a row with ProductId NULL, IsDeleted 0 and
            // DestinationLocationId 7 now enters this index. SQLite uses a partial index only when
            // the query's WHERE implies the index filter, so queries now need only imply IsDeleted
            // = 0 and a non-null destination.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DestinationLocationId", "ProductPackagingId", "LotId", "DestinationHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND DestinationLocationId IS NOT NULL");

            // Same change as the destination index, keyed on the origin columns. A row needs only
            // IsDeleted = 0 and a non-null OriginLocationId.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "OriginLocationId", "ProductPackagingId", "LotId", "OriginHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginLocationId IS NOT NULL");

            // The filter is now just the soft-delete check, so every non-deleted row is indexed.
            // None of these indexes is unique, so rows with NULL ProductId cannot cause constraint
            // failures.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "ProductPackagingId", "LotId", "ProductionBatchId", "DocumentId" },
                filter: "IsDeleted = 0");

            // The narrowest index, on product and document only, with the same soft-delete-only
            // filter.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DocumentId" },
                filter: "IsDeleted = 0");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The rollback also drops all four indexes before recreating any of them, for the same
            // name-reuse reason.
            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations");

            // Putting back ProductId IS NOT NULL removes rows with NULL ProductId from the index.
            // The row with ProductId NULL and DestinationLocationId 7 is no longer indexed.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DestinationLocationId", "ProductPackagingId", "LotId", "DestinationHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "OriginLocationId", "ProductPackagingId", "LotId", "OriginHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "ProductPackagingId", "LotId", "ProductionBatchId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL");

            // The last restored filter again excludes rows with NULL ProductId.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL");
        }
    }
}
