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
    }
}
