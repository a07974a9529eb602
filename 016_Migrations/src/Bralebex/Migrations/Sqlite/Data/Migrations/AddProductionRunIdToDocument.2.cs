using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Bralebex.Migrations.Sqlite.Data.Migrations;

public partial class AddProductionRunIdToDocument : Migration
{
}
