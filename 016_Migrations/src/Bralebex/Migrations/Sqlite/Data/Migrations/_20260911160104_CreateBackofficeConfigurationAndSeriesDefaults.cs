/*
 * Adds two SQLite tables through EF Core: a configuration row holding a default series, and child
 * rows mapping a document type to a series under one configuration. Up creates the parent table,
 * then the child table, then their indexes. Down reverses this by dropping the tables child first.
 * Series and DocumentTypes tables must already exist, since both new tables point foreign keys at
 * them.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260911160104_CreateBackofficeConfigurationAndSeriesDefaults")]
    public partial class _20260911160104_CreateBackofficeConfigurationAndSeriesDefaults : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no native Guid, DateTime or bool column types, so Guids and timestamps
            // are stored as TEXT and the IsDeleted flag as INTEGER, where 0 means false. This
            // table is created first because the next table's foreign key references it.
            migrationBuilder.CreateTable(
                name: "BackofficeConfigurations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    DefaultSeriesId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the Guid Id alone.
                    table.PrimaryKey("PK_BackofficeConfigurations", x => x.Id);
                    // No onDelete is given, so the builder's default NoAction applies: deleting a
                    // Series row does not cascade to the configurations that name it as their
                    // default.
                    table.ForeignKey(
                        name: "FK_BackofficeConfigurations_Series_DefaultSeriesId",
                        column: x => x.DefaultSeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                });

            // Each row ties one document type to one series under one configuration, and carries
            // the same audit and soft-delete columns as its parent.
            migrationBuilder.CreateTable(
                name: "BackofficeDocumentTypeSeriesDefaults",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    BackofficeConfigurationId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DocumentTypeId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SeriesId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Like the parent, rows are keyed by their own Guid rather than by the
                    // configuration and document type pair, so that pair's uniqueness rests on the
                    // filtered index created below.
                    table.PrimaryKey("PK_BackofficeDocumentTypeSeriesDefaults", x => x.Id);
                    // With the default NoAction, a configuration cannot be removed by cascade. Its
                    // child rows are left to be handled by whatever deletes it.
                    table.ForeignKey(
                        name: "FK_BackofficeDocumentTypeSeriesDefaults_BackofficeConfigurations_BackofficeConfigurationId",
                        column: x => x.BackofficeConfigurationId,
                        principalTable: "BackofficeConfigurations",
                        principalColumn: "Id");
                    // References DocumentTypes, which must exist before this migration runs.
                    table.ForeignKey(
                        name: "FK_BackofficeDocumentTypeSeriesDefaults_DocumentTypes_DocumentTypeId",
                        column: x => x.DocumentTypeId,
                        principalTable: "DocumentTypes",
                        principalColumn: "Id");
                    // A separate SeriesId lets a document type use a series other than the
                    // configuration's DefaultSeriesId.
                    table.ForeignKey(
                        name: "FK_BackofficeDocumentTypeSeriesDefaults_Series_SeriesId",
                        column: x => x.SeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                });

            // The filter makes this a SQLite partial index covering only rows with IsDeleted = 0.
            // SQLite can use it only for queries whose WHERE clause implies that condition.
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

            // This unfiltered twin covers queries that also include soft-deleted rows.
            migrationBuilder.CreateIndex(
                name: "IX_BackofficeConfigurations_CreatedAt",
                table: "BackofficeConfigurations",
                column: "CreatedAt");

            // Indexes the foreign key column so lookups and integrity checks against Series do not
            // scan the table.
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

            // Among rows with IsDeleted = 0, each configuration and document type pair may appear
            // at most once. For example, a soft-deleted row and an active row for the same pair
            // can coexist, but a second active row for that pair is rejected. No separate index on
            // BackofficeConfigurationId is created. Lookups by that column can use this index only
            // when they also imply IsDeleted = 0.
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

            // Unlike BackofficeConfigurationId, this column is not the leading column of any other
            // index, so it gets its own.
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

        /// <summary>
        /// Undoes Up. Dropping each table also drops its indexes and constraints, so they need no
        /// separate removal.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The child table goes first because its foreign key references
            // BackofficeConfigurations.
            migrationBuilder.DropTable(
                name: "BackofficeDocumentTypeSeriesDefaults");

            // By this point no remaining table created here references it.
            migrationBuilder.DropTable(
                name: "BackofficeConfigurations");
        }
    }
}
