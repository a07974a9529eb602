/*
 * Creates three SQL Server tables for offline shipments, linked as parent, child and grandchild:
 * shipment headers, their lines, and allocations under each line. Up builds the tables in
 * dependency order so that each foreign key finds its principal table already present. It then
 * adds plain indexes and soft-delete-filtered indexes to all three tables. Down drops the same
 * tables in reverse order. The tables reference existing tables for carriers, customers,
 * addresses, locations, documents, products, packagings and units of measure, and those tables
 * must exist before this migration runs.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreateOfflineShipments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This is the header table. Id has no database default, so every insert must supply
            // it, and the same holds for the non-nullable CreatedAt, UpdatedAt and IsDeleted
            // columns in all three tables. Barcode is nvarchar(max), which SQL Server cannot use
            // as an index key column, and no index below includes it. DestinationLocationId and
            // the user id columns get no foreign key here, so the database does not check their
            // values against any table.
            migrationBuilder.CreateTable(
                name: "OfflineShipments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Number = table.Column<int>(type: "int", nullable: false),
                    Barcode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    OfflineShipmentStatusCode = table.Column<int>(type: "int", nullable: false),
                    Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                    OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DeliveryCustomerAddressId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CustomerDocumentReference = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CarrierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LicensePlate = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ShipmentDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // SQL Server makes a primary key clustered by default, so the table's rows are
                    // physically ordered by the Guid Id.
                    table.PrimaryKey("PK_OfflineShipments", x => x.Id);
                    // None of the references in this table passes onDelete, so EF Core emits them
                    // as NO ACTION. Deleting a carrier, address, customer or location that a
                    // shipment still references fails; the shipment is not cleared or removed.
                    table.ForeignKey(
                        name: "FK_OfflineShipments_Carriers_CarrierId",
                        column: x => x.CarrierId,
                        principalTable: "Carriers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipments_CustomerAddresses_DeliveryCustomerAddressId",
                        column: x => x.DeliveryCustomerAddressId,
                        principalTable: "CustomerAddresses",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipments_Customers_CustomerId",
                        column: x => x.CustomerId,
                        principalTable: "Customers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipments_Locations_OriginLocationId",
                        column: x => x.OriginLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                });

            // This table is created second because its OfflineShipmentId foreign key needs
            // OfflineShipments to exist. Product, packaging and both unit ids are nullable, but
            // the unit name and abbreviation columns reject null even when UOMId is null. The
            // NUMERIC(18,6) quantities hold twelve integer digits and six decimals, up to
            // 999999999999.999999. UnitsPerPackage here is decimal(18,2), so a value such as 2.125
            // cannot keep its third decimal.
            migrationBuilder.CreateTable(
                name: "OfflineShipmentLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    OfflineShipmentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LineNumber = table.Column<int>(type: "int", nullable: false),
                    OriginDocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OriginDocumentLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    OrderedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UnitsPerPackage = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UOMName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UOMAbbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMToMainNumerator = table.Column<long>(type: "bigint", nullable: false),
                    UOMToMainDenominator = table.Column<long>(type: "bigint", nullable: false),
                    BestBeforeDate = table.Column<DateOnly>(type: "date", nullable: true),
                    LotCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    HandlingUnitIdentifier = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OfflineShipmentLines", x => x.Id);
                    // The origin-document references are optional. A null OriginDocumentId or
                    // OriginDocumentLineId is allowed and skips the reference check.
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_DocumentLines_OriginDocumentLineId",
                        column: x => x.OriginDocumentLineId,
                        principalTable: "DocumentLines",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_Documents_OriginDocumentId",
                        column: x => x.OriginDocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id");
                    // No onDelete is given here, so this key is NO ACTION. A shipment that still
                    // has lines cannot be deleted until those lines are removed.
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_OfflineShipments_OfflineShipmentId",
                        column: x => x.OfflineShipmentId,
                        principalTable: "OfflineShipments",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_ProductPackagings_ProductPackagingId",
                        column: x => x.ProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    // Two foreign keys point at the UOM table from different columns. Each one is
                    // checked on its own, and both may be null.
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_UOM_MainUOMId",
                        column: x => x.MainUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLines_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            // This table is created last because it references OfflineShipmentLines. Unlike on
            // lines, ProductId and UOMId are required here, and UnitsPerPackage keeps six
            // decimals. BestBeforeDate is datetime2 rather than date, so moving that value between
            // a line and its allocations crosses the DateOnly and DateTime types.
            migrationBuilder.CreateTable(
                name: "OfflineShipmentLineAllocations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    OfflineShipmentLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UnitsPerPackage = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UOMName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UOMAbbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMToMainNumerator = table.Column<long>(type: "bigint", nullable: false),
                    UOMToMainDenominator = table.Column<long>(type: "bigint", nullable: false),
                    BestBeforeDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LotCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    HandlingUnitIdentifier = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OfflineShipmentLineAllocations", x => x.Id);
                    // This is the only cascading key in the migration: deleting a line row also
                    // deletes its allocation rows. Because the shipment-to-line key is NO ACTION,
                    // no delete chain runs from a shipment down to its allocations.
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_OfflineShipmentLines_OfflineShipmentLineId",
                        column: x => x.OfflineShipmentLineId,
                        principalTable: "OfflineShipmentLines",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_ProductPackagings_ProductPackagingId",
                        column: x => x.ProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    // ProductId is non-nullable, so every allocation must point at an existing
                    // product row.
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_UOM_MainUOMId",
                        column: x => x.MainUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_OfflineShipmentLineAllocations_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            // Filtered indexes hold only rows with IsDeleted = 0. SQL Server considers them for
            // queries whose predicates imply that filter. Every insert or update of an active row
            // also maintains the unfiltered index on the same column.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_CreatedAt",
                table: "OfflineShipmentLineAllocations",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            // OfflineShipmentLineId leads this index, so it also serves lookups of a line's active
            // allocations by line alone.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_Line_Product",
                table: "OfflineShipmentLineAllocations",
                columns: new[] { "OfflineShipmentLineId", "ProductId" },
                filter: "IsDeleted = 0");

            // Putting the product first serves searches by product, or by product and packaging,
            // across all lines.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_Product_Packaging",
                table: "OfflineShipmentLineAllocations",
                columns: new[] { "ProductId", "ProductPackagingId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_UpdatedAt",
                table: "OfflineShipmentLineAllocations",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            // The unfiltered indexes on the same columns cover queries that include soft-deleted
            // rows.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_CreatedAt",
                table: "OfflineShipmentLineAllocations",
                column: "CreatedAt");

            // IsDeleted holds only two values, so this index splits the rows into just two groups,
            // active and soft-deleted.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_IsDeleted",
                table: "OfflineShipmentLineAllocations",
                column: "IsDeleted");

            // SQL Server does not index foreign key columns by itself. These single-column indexes
            // support joins on them and the reference checks made when a referenced UOM or
            // packaging row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_MainUOMId",
                table: "OfflineShipmentLineAllocations",
                column: "MainUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_ProductPackagingId",
                table: "OfflineShipmentLineAllocations",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_UOMId",
                table: "OfflineShipmentLineAllocations",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_UpdatedAt",
                table: "OfflineShipmentLineAllocations",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_Active_CreatedAt",
                table: "OfflineShipmentLines",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            // The IS NOT NULL clause leaves lines without an origin document out of this index.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_Active_OriginDocument_Shipment",
                table: "OfflineShipmentLines",
                columns: new[] { "OriginDocumentId", "OfflineShipmentId" },
                filter: "IsDeleted = 0 AND OriginDocumentId IS NOT NULL");

            // The same pair appears in both orders. Here the product leads, for finding which
            // active shipments contain a product; the next index leads with the shipment.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_Active_Product_Shipment",
                table: "OfflineShipmentLines",
                columns: new[] { "ProductId", "OfflineShipmentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL");

            // With OfflineShipmentId leading, this index serves fetching all active lines of one
            // shipment, optionally narrowed by product.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_Active_Shipment_Product",
                table: "OfflineShipmentLines",
                columns: new[] { "OfflineShipmentId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_Active_UpdatedAt",
                table: "OfflineShipmentLines",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_CreatedAt",
                table: "OfflineShipmentLines",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_IsDeleted",
                table: "OfflineShipmentLines",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_MainUOMId",
                table: "OfflineShipmentLines",
                column: "MainUOMId");

            // OriginDocumentLineId gets its own plain index. OriginDocumentId appears only in the
            // filtered pair above, so lines without an origin document are not indexed on it.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_OriginDocumentLineId",
                table: "OfflineShipmentLines",
                column: "OriginDocumentLineId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_ProductPackagingId",
                table: "OfflineShipmentLines",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_UOMId",
                table: "OfflineShipmentLines",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_UpdatedAt",
                table: "OfflineShipmentLines",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_CreatedAt",
                table: "OfflineShipments",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            // Ordering by customer and then Date lets a query for one customer read a date range
            // in order. Shipments with no customer are left out of this index.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_Customer_Date",
                table: "OfflineShipments",
                columns: new[] { "CustomerId", "Date" },
                filter: "IsDeleted = 0 AND CustomerId IS NOT NULL");

            // Id as the second key gives shipments that share a Date a fixed order. The
            // SqlServer:Include annotation stores Number, CustomerId and OriginLocationId in the
            // index leaf. A date-range query that reads only those columns therefore gets its rows
            // in Date-then-Id order from the index alone, without looking up the table.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_Date",
                table: "OfflineShipments",
                columns: new[] { "Date", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Number", "CustomerId", "OriginLocationId" });

            // Pairing Number with Id gives equal Numbers a fixed order. Neither this index nor the
            // plain Number index is unique, so the database accepts two shipments with the same
            // Number.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_Number",
                table: "OfflineShipments",
                columns: new[] { "Number", "Id" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_OriginLocation_Date",
                table: "OfflineShipments",
                columns: new[] { "OriginLocationId", "Date" },
                filter: "IsDeleted = 0 AND OriginLocationId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_UpdatedAt",
                table: "OfflineShipments",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            // CarrierId and DeliveryCustomerAddressId get plain indexes for their foreign keys.
            // CustomerId and OriginLocationId are indexed only through the filtered composites
            // above.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_CarrierId",
                table: "OfflineShipments",
                column: "CarrierId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_CreatedAt",
                table: "OfflineShipments",
                column: "CreatedAt");

            // This plain Date index sits alongside the filtered ones and covers queries that also
            // read soft-deleted shipments.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Date",
                table: "OfflineShipments",
                column: "Date");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_DeliveryCustomerAddressId",
                table: "OfflineShipments",
                column: "DeliveryCustomerAddressId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_IsDeleted",
                table: "OfflineShipments",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Number",
                table: "OfflineShipments",
                column: "Number");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_UpdatedAt",
                table: "OfflineShipments",
                column: "UpdatedAt");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Tables are dropped in the reverse of their creation order. SQL Server refuses to
            // drop a table that another table's foreign key still references, so allocations go
            // first. Each DropTable also removes that table's indexes and its own foreign keys.
            migrationBuilder.DropTable(
                name: "OfflineShipmentLineAllocations");

            // Lines can go once allocations are gone, because nothing else in this migration
            // references them.
            migrationBuilder.DropTable(
                name: "OfflineShipmentLines");

            // Shipments are dropped last, once nothing references them. Running Down discards
            // every row stored in the three tables.
            migrationBuilder.DropTable(
                name: "OfflineShipments");
        }
    }
}
