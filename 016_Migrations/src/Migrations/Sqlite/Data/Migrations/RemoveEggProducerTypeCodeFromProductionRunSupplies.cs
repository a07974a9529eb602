/*
 * Drops the EggProducerTypeCode column from ProductionRunSupplies, and on rollback adds it back,
 * bound to AppDbContext by the attributes.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422091637_RemoveEggProducerTypeCodeFromProductionRunSupplies")]
    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Any values stored in this column are lost when it is dropped.
            migrationBuilder.DropColumn(
                name: "EggProducerTypeCode",
                table: "ProductionRunSupplies");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null here and the dropped values are not restored.
            migrationBuilder.AddColumn<string>(
                name: "EggProducerTypeCode",
                table: "ProductionRunSupplies",
                type: "TEXT",
                nullable: true);
        }
    }
}
