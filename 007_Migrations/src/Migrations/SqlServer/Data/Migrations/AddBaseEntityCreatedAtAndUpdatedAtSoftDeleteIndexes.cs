using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class AddBaseEntityCreatedAtAndUpdatedAtSoftDeleteIndexes : Migration
    {
    }
}
