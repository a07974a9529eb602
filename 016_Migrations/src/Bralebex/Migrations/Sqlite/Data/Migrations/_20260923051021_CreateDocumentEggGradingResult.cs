/*
 * Adds the DocumentEggGradingResults table to the SQLite schema, with its foreign keys and
 * indexes, for AppDbContext. Up creates the table first and only then the indexes, because each
 * CreateIndex names the table and its columns and needs them to exist. Down reverses the step by
 * dropping the table alone, which also removes the indexes and foreign keys defined on it. EF
 * Core's migrations runner calls Up when the database moves past this migration and Down when it
 * moves back across it.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260923051021_CreateDocumentEggGradingResult")]
    public partial class _20260923051021_CreateDocumentEggGradingResult : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no native GUID, date or boolean types, so Guid and DateTime columns are
            // stored as TEXT and bool as INTEGER, while the decimals are declared NUMERIC with
            // precision 18 and scale 6. EggSizeId, EggDefectId and the two user IDs are the only
            // nullable columns, so every other column must be supplied on insert.
            migrationBuilder.CreateTable(
                name: "DocumentEggGradingResults",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DocumentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    EggProducerSiteId = table.Column<Guid>(type: "TEXT", nullable: false),
                    EggSizeId = table.Column<Guid>(type: "TEXT", nullable: true),
                    EggDefectId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Quantity = table.Column<decimal>(type: "NUMERIC", precision: 18, scale: 6, nullable: false),
                    MassKg = table.Column<decimal>(type: "NUMERIC", precision: 18, scale: 6, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentEggGradingResults", x => x.Id);
                    // DocumentId and EggProducerSiteId are non-nullable, so every row must
                    // reference an existing Documents or EggProducerSites Id whenever SQLite
                    // foreign-key enforcement is on.
                    table.ForeignKey(
                        name: "FK_DocumentEggGradingResults_Documents_DocumentId",
                        column: x => x.DocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id");
                    // EggDefectId, like EggSizeId below, may be NULL, and a NULL key passes the
                    // constraint, so a result can be stored with no defect or no size.
                    table.ForeignKey(
                        name: "FK_DocumentEggGradingResults_EggDefects_EggDefectId",
                        column: x => x.EggDefectId,
                        principalTable: "EggDefects",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentEggGradingResults_EggProducerSites_EggProducerSiteId",
                        column: x => x.EggProducerSiteId,
                        principalTable: "EggProducerSites",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentEggGradingResults_EggSizes_EggSizeId",
                        column: x => x.EggSizeId,
                        principalTable: "EggSizes",
                        principalColumn: "Id");
                });

            // The two Active indexes are partial. With IsDeleted stored as INTEGER, a row whose
            // IsDeleted is 1 is left out of them but stays in the unfiltered CreatedAt and
            // UpdatedAt indexes created further down.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_Active_CreatedAt",
                table: "DocumentEggGradingResults",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_Active_UpdatedAt",
                table: "DocumentEggGradingResults",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_CreatedAt",
                table: "DocumentEggGradingResults",
                column: "CreatedAt");

            // Each foreign-key column gets its own index, because SQLite does not create one for a
            // foreign key by itself.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_DocumentId",
                table: "DocumentEggGradingResults",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_EggDefectId",
                table: "DocumentEggGradingResults",
                column: "EggDefectId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_EggProducerSiteId",
                table: "DocumentEggGradingResults",
                column: "EggProducerSiteId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_EggSizeId",
                table: "DocumentEggGradingResults",
                column: "EggSizeId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_IsDeleted",
                table: "DocumentEggGradingResults",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentEggGradingResults_UpdatedAt",
                table: "DocumentEggGradingResults",
                column: "UpdatedAt");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards every grading result stored in it.
            migrationBuilder.DropTable(
                name: "DocumentEggGradingResults");
        }
    }
}
