using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;
namespace Bralebex.Migrations.SqlServer.Data.Migrations;

public partial class AddScopeToProductionRunBatches : Migration
{
}
