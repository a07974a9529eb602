/*
 * Adds a non-nullable boolean CanBeCreatedInBackoffice column to DocumentTypes in the SQLite
 * schema, turns it on for a fixed list of type codes, and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Bralebex.Persistence.EFCore.DbContexts;

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260909090541_AddCanBeCreatedInBackofficeToDocumentTypes")]
  public partial class AddCanBeCreatedInBackofficeToDocumentTypes : Migration
    {
          protected override void Up(MigrationBuilder migrationBuilder)
{

      // The false default fills existing rows, which a non-nullable column needs.
      migrationBuilder.AddColumn<bool>(
          name: "CanBeCreatedInBackoffice",
          table: "DocumentTypes",
          type: "INTEGER",
          nullable: false,
          defaultValue: false);

      // Must follow AddColumn; rows with a listed Code get 1, all others keep 0.
      migrationBuilder.Sql(@"    UPDATE DocumentTypes
    SET CanBeCreatedInBackoffice = 1
    WHERE Code IN ('SI', 'CE', 'RP', 'MS', 'DF', 'EC', 'EX', 'EO', 'RF', 'AS', 'GT', 'GR', 'RM');");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
      // The values set in Up are lost.
      migrationBuilder.DropColumn(
          name: "CanBeCreatedInBackoffice",
          table: "DocumentTypes");
        }
    }
}
