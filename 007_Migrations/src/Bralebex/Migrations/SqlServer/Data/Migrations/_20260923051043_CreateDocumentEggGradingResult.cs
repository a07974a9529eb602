using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260923051043_CreateDocumentEggGradingResult")]
    public partial class _20260923051043_CreateDocumentEggGradingResult : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "DocumentEggGradingResults",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggProducerSiteId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggSizeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggDefectId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    MassKg = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentEggGradingResults", x => x.Id);
                    table.ForeignKey(
                        name: "FK_DocumentEggGradingResults_Documents_DocumentId",
                        column: x => x.DocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id");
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
    }
}
