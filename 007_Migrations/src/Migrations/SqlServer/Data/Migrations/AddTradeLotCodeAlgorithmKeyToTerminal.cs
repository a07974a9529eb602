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
}
