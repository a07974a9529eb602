using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    public partial class AddIsOfflineToSeries : Migration
    {
    }
}
