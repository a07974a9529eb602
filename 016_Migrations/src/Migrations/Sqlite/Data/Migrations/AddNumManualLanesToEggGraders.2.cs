using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084533_AddNumManualLanesToEggGraders")]
    public partial class AddNumManualLanesToEggGraders : Migration
    {
    }
}
