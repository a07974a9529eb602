using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260903100304_AddProductionRunSupplyFieldsToDocumentLine")]
    public partial class AddProductionRunSupplyFieldsToDocumentLine : Migration
    {
    }
}
