/*
 * Rebuilds four filtered indexes on DocumentLineAllocations so that their filters no longer
 * require ProductId IS NOT NULL, while keeping each index's name, key columns and INCLUDE list as
 * they were. Up drops all four indexes and then creates them again with the shorter filters. Down
 * runs the same drop-then-create steps with the ProductId condition put back, so each direction
 * reverses the other. The two methods share no state. Entity Framework Core runs them as this
 * migration is applied or reverted against AppDbContext.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260911155625_FixAllocationFilteredIndexes")]
    public partial class _20260911155625_FixAllocationFilteredIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All four drops come before any create because each new index reuses the name of the
            // one it replaces, and SQL Server rejects a second index with the same name on the
            // same table. A changed filter cannot be edited in place here, so the index is removed
            // and built again.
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

            // Only the filter differs from the index being replaced: ProductId IS NOT NULL is
            // gone. A row with IsDeleted = 0, a null ProductId and DestinationLocationId 5 now
            // falls inside this index, where before it was left out. The optimizer uses a filtered
            // index only when a query's predicates imply its filter, so a shorter filter asks less
            // of queries.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DestinationLocationId", "ProductPackagingId", "LotId", "DestinationHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "OriginHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            // This mirrors the destination index on the origin side. The filter still needs
            // OriginLocationId to be non-null, so rows that have no origin stay outside this
            // index.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "OriginLocationId", "ProductPackagingId", "LotId", "OriginHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DestinationLocationId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            // With the filter reduced to IsDeleted = 0, this index now holds every row that is not
            // soft-deleted. The INCLUDE list stores the location, handling-unit and quantity
            // columns at the leaf level, so queries that read them can be answered without a
            // lookup into the base table.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "ProductPackagingId", "LotId", "ProductionBatchId", "DocumentId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "DocumentLineId" });

            // This index is the narrowest, keyed only on ProductId then DocumentId. Its INCLUDE
            // list carries packaging and lot but not OutputLotId, ProductionBatchId or
            // DocumentLineId, so queries that need those three columns still have to read the base
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DocumentId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The names here are the ones Up created, so they must be dropped first before the
            // versions with the older filters can be recreated under the same names.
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

            // Putting ProductId IS NOT NULL back in the filter drops rows with a null ProductId
            // out of the index again, which restores the coverage the index had before Up.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DestinationLocationId", "ProductPackagingId", "LotId", "DestinationHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "OriginHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "OriginLocationId", "ProductPackagingId", "LotId", "OriginHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DestinationLocationId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "ProductPackagingId", "LotId", "ProductionBatchId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "DocumentLineId" });

            // This is the last create in Down. Once it runs, all four indexes match the state that
            // existed before Up was applied.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage" });
        }
    }
}
