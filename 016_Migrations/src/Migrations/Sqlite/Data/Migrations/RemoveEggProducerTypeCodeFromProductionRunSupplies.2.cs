using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260422091637_RemoveEggProducerTypeCodeFromProductionRunSupplies")]
public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies : Migration
{
}
