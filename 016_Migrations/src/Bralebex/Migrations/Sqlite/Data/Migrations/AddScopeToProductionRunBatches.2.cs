/*
 * Adds a required integer ScopeType column to the production_run_batches table of the SQLite
 * database when the migration is applied.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Bralebex.Migrations.Sqlite.Data.Migrations;

public partial class AddScopeToProductionRunBatches : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The column is NOT NULL, so the default of 0 is what fills it in rows that already exist.
        migrationBuilder.AddColumn<int>(
            name: "ScopeType",
            table: "production_run_batches",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);
    }
}
