using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422091654_RemoveEggProducerTypeCodeFromProductionRunSupplies")]
    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies : Migration
    {
    }
}
