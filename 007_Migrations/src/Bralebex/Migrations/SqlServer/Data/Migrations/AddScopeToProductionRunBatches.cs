/*
 * Adds two nullable nvarchar(max) text columns to two production-run batch tables when applied,
 * and drops the same columns when rolled back.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260908090436_AddScopeToProductionRunBatches")]
    /// <inheritdoc />
    public partial class AddScopeToProductionRunBatches : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, the column needs no default, so existing supply batch rows simply
            // hold NULL after the upgrade.
            migrationBuilder.AddColumn<string>(
                name: "ScopeZonesStr",
                table: "ProductionRunSupplyBatches",
                type: "nvarchar(max)",
                nullable: true);

            // This column goes on the product batch table rather than the supply batch table, and
            // existing rows also get NULL.
            migrationBuilder.AddColumn<string>(
                name: "ScopeLanesStr",
                table: "ProductionRunProductBatches",
                type: "nvarchar(max)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the column along with any values written to it since the upgrade.
            migrationBuilder.DropColumn(
                name: "ScopeZonesStr",
                table: "ProductionRunSupplyBatches");

            // This reverses the second AddColumn, so Down leaves both tables with their earlier
            // column sets.
            migrationBuilder.DropColumn(
                name: "ScopeLanesStr",
                table: "ProductionRunProductBatches");
        }
    }
}
