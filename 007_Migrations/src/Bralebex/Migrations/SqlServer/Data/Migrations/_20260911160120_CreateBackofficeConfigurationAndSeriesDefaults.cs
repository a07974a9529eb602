/*
 * An Entity Framework Core migration for SQL Server that adds two tables:
 * BackofficeConfigurations, whose rows each point at one default row in Series, and
 * BackofficeDocumentTypeSeriesDefaults, whose rows link a configuration and a document type to a
 * series. Up creates the parent table before the child, because the child's foreign key needs the
 * parent to exist, and then adds indexes. Most of those indexes come in pairs, one over all rows
 * and one filtered to rows where IsDeleted is 0. Down drops the tables in reverse order.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260911160120_CreateBackofficeConfigurationAndSeriesDefaults")]
    public partial class _20260911160120_CreateBackofficeConfigurationAndSeriesDefaults : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No default value SQL is set for Id, so every insert must supply its own Guid.
            // IsDeleted is a soft-delete flag that the filtered indexes below depend on.
            migrationBuilder.CreateTable(
                name: "BackofficeConfigurations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DefaultSeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BackofficeConfigurations", x => x.Id);
                    // No onDelete is given, so EF Core uses ReferentialAction.NoAction. Deleting a
                    // Series row that any configuration still names as its default therefore
                    // fails.
                    table.ForeignKey(
                        name: "FK_BackofficeConfigurations_Series_DefaultSeriesId",
                        column: x => x.DefaultSeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                });

            // This table must be created after BackofficeConfigurations because it references it.
            // The Series and DocumentTypes tables must already exist in the database when this
            // migration runs.
            migrationBuilder.CreateTable(
                name: "BackofficeDocumentTypeSeriesDefaults",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    BackofficeConfigurationId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BackofficeDocumentTypeSeriesDefaults", x => x.Id);
                    // All three foreign keys use NoAction on delete. Child rows must be removed
                    // before their configuration, document type or series can be deleted.
                    table.ForeignKey(
                        name: "FK_BackofficeDocumentTypeSeriesDefaults_BackofficeConfigurations_BackofficeConfigurationId",
                        column: x => x.BackofficeConfigurationId,
                        principalTable: "BackofficeConfigurations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_BackofficeDocumentTypeSeriesDefaults_DocumentTypes_DocumentTypeId",
                        column: x => x.DocumentTypeId,
                        principalTable: "DocumentTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_BackofficeDocumentTypeSeriesDefaults_Series_SeriesId",
                        column: x => x.SeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                });

            // The filter keeps soft-deleted rows out of the index. A row with IsDeleted = 1 is
            // never in it. SQL Server can only use this index for queries whose own predicate
            // matches IsDeleted = 0.
            migrationBuilder.CreateIndex(
                name: "IX_BackofficeConfigurations_Active_CreatedAt",
                table: "BackofficeConfigurations",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeConfigurations_Active_UpdatedAt",
                table: "BackofficeConfigurations",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            // Unlike the filtered index above, this one covers every row, including soft-deleted
            // ones.
            migrationBuilder.CreateIndex(
                name: "IX_BackofficeConfigurations_CreatedAt",
                table: "BackofficeConfigurations",
                column: "CreatedAt");

            // SQL Server does not index foreign key columns on its own. This index supports joins
            // to Series and the lookup SQL Server makes when a Series row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_BackofficeConfigurations_DefaultSeriesId",
                table: "BackofficeConfigurations",
                column: "DefaultSeriesId");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeConfigurations_IsDeleted",
                table: "BackofficeConfigurations",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeConfigurations_UpdatedAt",
                table: "BackofficeConfigurations",
                column: "UpdatedAt");

            // Because the index is unique and filtered, each configuration and document type pair
            // can have at most one row with IsDeleted = 0. For example, configuration A with type
            // T may have one active row and any number of soft-deleted ones. Inserting a second
            // active row for A and T fails. BackofficeConfigurationId is the leading column, so
            // this index also serves lookups on that foreign key, and no separate index is made
            // for it.
            migrationBuilder.CreateIndex(
                name: "IX_BackofficeDocumentTypeSeriesDefaults_Active_Configuration_DocumentType",
                table: "BackofficeDocumentTypeSeriesDefaults",
                columns: new[] { "BackofficeConfigurationId", "DocumentTypeId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeDocumentTypeSeriesDefaults_Active_CreatedAt",
                table: "BackofficeDocumentTypeSeriesDefaults",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeDocumentTypeSeriesDefaults_Active_UpdatedAt",
                table: "BackofficeDocumentTypeSeriesDefaults",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeDocumentTypeSeriesDefaults_CreatedAt",
                table: "BackofficeDocumentTypeSeriesDefaults",
                column: "CreatedAt");

            // DocumentTypeId is only the second column of the composite index, so it gets its own
            // index for joins and delete checks.
            migrationBuilder.CreateIndex(
                name: "IX_BackofficeDocumentTypeSeriesDefaults_DocumentTypeId",
                table: "BackofficeDocumentTypeSeriesDefaults",
                column: "DocumentTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeDocumentTypeSeriesDefaults_IsDeleted",
                table: "BackofficeDocumentTypeSeriesDefaults",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeDocumentTypeSeriesDefaults_SeriesId",
                table: "BackofficeDocumentTypeSeriesDefaults",
                column: "SeriesId");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeDocumentTypeSeriesDefaults_UpdatedAt",
                table: "BackofficeDocumentTypeSeriesDefaults",
                column: "UpdatedAt");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child table is dropped first, because its foreign key references
            // BackofficeConfigurations. Dropping either table removes its indexes and constraints
            // with it.
            migrationBuilder.DropTable(
                name: "BackofficeDocumentTypeSeriesDefaults");

            migrationBuilder.DropTable(
                name: "BackofficeConfigurations");
        }
    }
}
