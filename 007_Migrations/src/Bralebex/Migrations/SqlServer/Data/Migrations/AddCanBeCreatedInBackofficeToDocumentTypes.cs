/*
 * Adds a required boolean CanBeCreatedInBackoffice column to DocumentTypes and sets it to true for
 * a fixed list of type codes. Rolling back drops the column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

#pragma warning disable CA1510

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260909090600_AddCanBeCreatedInBackofficeToDocumentTypes")]
public partial class AddCanBeCreatedInBackofficeToDocumentTypes : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The false default fills every existing row, so the NOT NULL column is valid before the
        // update below runs.
        migrationBuilder.AddColumn<bool>(
            name: "CanBeCreatedInBackoffice",
            table: "DocumentTypes",
            type: "bit",
            nullable: false,
            defaultValue: false);

        // This must run after AddColumn. Rows whose Code is not listed keep false, and a listed
        // code with no matching row simply updates nothing.
        migrationBuilder.Sql(
            """
                UPDATE DocumentTypes
                SET CanBeCreatedInBackoffice = 1
                WHERE Code IN ('SI', 'CE', 'RP', 'MS', 'DF', 'EC', 'EX', 'EO', 'RF', 'AS', 'GT', 'GR', 'RM');
            """,
            suppressTransaction: false);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards all flag values, including those set here and any later
        // edits.
        migrationBuilder.DropColumn(
            name: "CanBeCreatedInBackoffice",
            table: "DocumentTypes");
    }
}
