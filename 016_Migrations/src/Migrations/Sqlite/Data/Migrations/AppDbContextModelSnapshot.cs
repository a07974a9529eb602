using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    partial class AppDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Must equal the newest migration's ID, or EF Core computes pending model changes against
        /// the wrong baseline.
        /// </summary>
        public override string LastMigrationId => "20260923051021_CreateDocumentEggGradingResult";
    }
}
