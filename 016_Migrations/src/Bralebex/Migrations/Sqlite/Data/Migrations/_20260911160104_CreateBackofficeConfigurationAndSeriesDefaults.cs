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
        /// <summary>
        /// Reverts this migration by dropping both tables it creates, so any stored back-office
        /// settings and per-document-type series defaults are lost on rollback.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The series-defaults table is dropped first, then the configurations table; keep this
            // order if a foreign key ties the two.
            migrationBuilder.DropTable(
                name: "BackofficeDocumentTypeSeriesDefaults");

            migrationBuilder.DropTable(
                name: "BackofficeConfigurations");
        }
    }
}
