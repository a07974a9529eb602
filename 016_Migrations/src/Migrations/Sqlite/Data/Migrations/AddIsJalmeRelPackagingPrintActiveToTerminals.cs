using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260512122637_AddIsJalmeRelPackagingPrintActiveToTerminals")]
    public partial class AddIsJalmeRelPackagingPrintActiveToTerminals : Migration { }
}
