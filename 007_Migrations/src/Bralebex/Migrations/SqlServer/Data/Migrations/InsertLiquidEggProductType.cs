using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260831143231_InsertLiquidEggProductType")]
    public partial class InsertLiquidEggProductType : Migration
    {
    }
}
