using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    public partial class AddProductionRunSupplyFieldsToDocumentLine : Migration
    {
    }
}
