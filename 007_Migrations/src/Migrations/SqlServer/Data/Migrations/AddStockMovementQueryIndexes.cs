using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Bralebex.Persistence.EFCore.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260630170848_AddStockMovementQueryIndexes")]
    public partial class AddStockMovementQueryIndexes : Migration
    {
    }
}
