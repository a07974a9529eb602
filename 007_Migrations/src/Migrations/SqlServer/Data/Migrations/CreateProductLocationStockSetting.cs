/*
 * Adds a ProductLocationStockSettings table that holds two stock figures per product and location,
 * and sets LastCheckedAt on IntegrationChannelStatuses rows 1 to 4 to a fixed timestamp. Up
 * creates the table with a composite key and two cascading foreign keys, updates the four rows,
 * then indexes LocationId. Down drops the table and writes a different fixed timestamp to the same
 * four rows.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Bralebex.Persistence.EFCore.DbContexts.AppDbContext))]
    [Migration("20260622150859_CreateProductLocationStockSetting")]
    public partial class CreateProductLocationStockSetting : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both stock columns are smallint, so they hold -32768 to 32767. An insert that leaves
            // either one out stores 0.
            migrationBuilder.CreateTable(
                name: "ProductLocationStockSettings",
                columns: table => new
                {
                    ProductId = table.Column<int>(type: "int", nullable: false),
                    LocationId = table.Column<short>(type: "smallint", nullable: false),
                    MinimalStockIncoming = table.Column<short>(type: "smallint", nullable: false, defaultValue: (short)0),
                    OptimalStockIncoming = table.Column<short>(type: "smallint", nullable: false, defaultValue: (short)0)
                },
                constraints: table =>
                {
                    // The composite key allows at most one settings row per product and location
                    // pair, so inserting the same pair twice violates it. ProductId is the key's
                    // leading column, so lookups by ProductId can use this key's index.
                    table.PrimaryKey("PK_ProductLocationStockSettings", x => new { x.ProductId, x.LocationId });
                    // This references Locations.ClientId, not an Id column. Deleting a location
                    // deletes every settings row that points to it.
                    table.ForeignKey(
                        name: "FK_ProductLocationStockSettings_Locations_LocationId",
                        column: x => x.LocationId,
                        principalTable: "Locations",
                        principalColumn: "ClientId",
                        onDelete: ReferentialAction.Cascade);
                    // This likewise targets Products.ClientId. Deleting a product removes its
                    // settings rows at every location.
                    table.ForeignKey(
                        name: "FK_ProductLocationStockSettings_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "ClientId",
                        onDelete: ReferentialAction.Cascade);
                });

            // The DateTime kind is Unspecified, but the zero TimeSpan makes the stored offset
            // +00:00, so the instant is read as UTC.
            migrationBuilder.UpdateData(
                table: "IntegrationChannelStatuses",
                keyColumn: "Id",
                keyValue: 1,
                column: "LastCheckedAt",
                value: new DateTimeOffset(new DateTime(2026, 6, 22, 15, 8, 57, 822, DateTimeKind.Unspecified).AddTicks(1661), new TimeSpan(0, 0, 0, 0, 0)));

            // This writes the same fixed value to row Id 2, so rows 1 to 4 all end up with one
            // identical LastCheckedAt.
            migrationBuilder.UpdateData(
                table: "IntegrationChannelStatuses",
                keyColumn: "Id",
                keyValue: 2,
                column: "LastCheckedAt",
                value: new DateTimeOffset(new DateTime(2026, 6, 22, 15, 8, 57, 822, DateTimeKind.Unspecified).AddTicks(1661), new TimeSpan(0, 0, 0, 0, 0)));

            // This applies the same update to row Id 3.
            migrationBuilder.UpdateData(
                table: "IntegrationChannelStatuses",
                keyColumn: "Id",
                keyValue: 3,
                column: "LastCheckedAt",
                value: new DateTimeOffset(new DateTime(2026, 6, 22, 15, 8, 57, 822, DateTimeKind.Unspecified).AddTicks(1661), new TimeSpan(0, 0, 0, 0, 0)));

            // This applies the same update to row Id 4, the last of the rows this migration
            // touches.
            migrationBuilder.UpdateData(
                table: "IntegrationChannelStatuses",
                keyColumn: "Id",
                keyValue: 4,
                column: "LastCheckedAt",
                value: new DateTimeOffset(new DateTime(2026, 6, 22, 15, 8, 57, 822, DateTimeKind.Unspecified).AddTicks(1661), new TimeSpan(0, 0, 0, 0, 0)));

            // The primary key leads with ProductId, so lookups and cascade deletes by LocationId
            // alone cannot seek on it. This index covers them. ProductId needs no index of its
            // own.
            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_LocationId",
                table: "ProductLocationStockSettings",
                column: "LocationId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its key, foreign keys and LocationId index, so no
            // separate drop calls are needed. Every stored setting is lost.
            migrationBuilder.DropTable(
                name: "ProductLocationStockSettings");

            // This writes a fixed timestamp that differs from the one Up sets, rather than reading
            // back any earlier value.
            migrationBuilder.UpdateData(
                table: "IntegrationChannelStatuses",
                keyColumn: "Id",
                keyValue: 1,
                column: "LastCheckedAt",
                value: new DateTimeOffset(new DateTime(2026, 6, 22, 14, 43, 39, 534, DateTimeKind.Unspecified).AddTicks(2488), new TimeSpan(0, 0, 0, 0, 0)));

            // This is the same reversal for row Id 2.
            migrationBuilder.UpdateData(
                table: "IntegrationChannelStatuses",
                keyColumn: "Id",
                keyValue: 2,
                column: "LastCheckedAt",
                value: new DateTimeOffset(new DateTime(2026, 6, 22, 14, 43, 39, 534, DateTimeKind.Unspecified).AddTicks(2488), new TimeSpan(0, 0, 0, 0, 0)));

            // This is the same reversal for row Id 3.
            migrationBuilder.UpdateData(
                table: "IntegrationChannelStatuses",
                keyColumn: "Id",
                keyValue: 3,
                column: "LastCheckedAt",
                value: new DateTimeOffset(new DateTime(2026, 6, 22, 14, 43, 39, 534, DateTimeKind.Unspecified).AddTicks(2488), new TimeSpan(0, 0, 0, 0, 0)));

            // This is the same reversal for row Id 4, which ends the rollback.
            migrationBuilder.UpdateData(
                table: "IntegrationChannelStatuses",
                keyColumn: "Id",
                keyValue: 4,
                column: "LastCheckedAt",
                value: new DateTimeOffset(new DateTime(2026, 6, 22, 14, 43, 39, 534, DateTimeKind.Unspecified).AddTicks(2488), new TimeSpan(0, 0, 0, 0, 0)));
        }
    }
}
