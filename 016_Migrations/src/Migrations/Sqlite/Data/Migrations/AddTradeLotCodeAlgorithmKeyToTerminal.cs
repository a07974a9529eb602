using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260421161510_AddTradeLotCodeAlgorithmKeyToTerminal")]
    public partial class AddTradeLotCodeAlgorithmKeyToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing terminals get the key that a new Terminal starts with.
            migrationBuilder.AddColumn<string>(
                name: "TradeLotCodeAlgorithmKey",
                table: "Terminals",
                type: "TEXT",
                nullable: false,
                defaultValue: "CK1");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TradeLotCodeAlgorithmKey",
                table: "Terminals");
        }
    }
}
