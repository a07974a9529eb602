#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260421161524_AddTradeLotCodeAlgorithmKeyToTerminal")]
public partial class AddTradeLotCodeAlgorithmKeyToTerminal : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing terminals get the key that a new Terminal starts with.
        migrationBuilder.AddColumn<string>(
            name: "TradeLotCodeAlgorithmKey",
            table: "Terminals",
            type: "nvarchar(max)",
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
